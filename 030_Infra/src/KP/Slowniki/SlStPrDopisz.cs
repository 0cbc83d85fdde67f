/*
 * A modal dialog for adding or changing one service position (stanowisko służbowe) and its
 * optional special working-conditions record. The constructor binds the position-type list and the
 * two activity-period lists. OtworzDoEdycji receives the position object, sets the mode and fills
 * the controls, then shows the dialog. On OK, the handler validates the form, copies the controls
 * into that same object and saves it through the owning controller. After a successful save, it
 * inserts, updates or deletes the matching special-conditions entry. The dialog can be opened more
 * than once, so every fill step reloads its data instead of adding to it.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor.XKP;
using Infra.KP;
using Infra.KP.GenKsiegi;
using Infra.Narzedzia;
using Infra.Wydruki;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Dziedzinowa;
using Infra.Okresy;
using Infra.Standardy;
using Infra.KP.Slowniki.KPSlRozne;
using Infra.KP.Slowniki.KPSlRozne.Logika;
using Infra.KP.Slowniki.KPSlRozne.Model;
using KomunikatyGARMETOR = Infra.GarmeTor.XKP.KomunikatyGARMETOR;


namespace Infra.KP.Slowniki
{
    /// <summary>
    /// The caller must use the constructor that takes the controller. The parameterless one skips
    /// InitializeComponent and the data binding, so it only serves the designer.
    /// </summary>
    public class SlStPrDopisz : Form
    {
        /// <summary>
        /// These are separate clones of the controller's periods for the "from" and "to" combos. If
        /// both combos were bound to one list, they would share a CurrencyManager and selecting in
        /// one would move the other.
        /// </summary>
        OkresyObrachKPCollection okresyod;
        OkresyObrachKPCollection okresydo;
        /// <summary>
        /// This controller supplies the periods, operator rights, dictionary symbol, symbol length
        /// and the save methods.
        /// </summary>
        CtrlKPSlStPr refCtrl;
        /// <summary>
        /// This is the object being edited. OtworzDoEdycji stores it, buttonOK_Click overwrites its
        /// fields, and it is returned to the caller after OK.
        /// </summary>
        KPSlStPr kpSlStPr;
        /// <summary>
        /// The mode must be set before InicjowanieKontrolek runs, because it decides code
        /// validation, read-only state and focus.
        /// </summary>
        TrybPracyDopiszModyfikujEnum trybPracy;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupOpis;
        private System.Windows.Forms.GroupBox groupParametry;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonAnuluj;
        private System.Windows.Forms.Label labelKod;
        private Infra.Formy.ValidCharactersTextBox kodValidText;
        private System.Windows.Forms.Label labelNazwa;
        private Infra.Formy.InfraTextBox nazwaTextBox;
        private Infra.Formy.InfraFormExtender infraFormExtender;
        private Infra.Formy.InfraTextBox nazwaskrocTextBox;
        private System.Windows.Forms.Label labelNazwaSkroc;
        private System.Windows.Forms.Label labelRodzajSt;
        private System.Windows.Forms.Label label1;
        private Infra.Formy.InfraCombo aktywnyodDateEdit;
        private Infra.Formy.InfraCombo aktywnydoDateEdit;
        private Infra.Formy.InfraCombo rodzatstCombo;
        private System.Windows.Forms.NumericUpDown wagaNumeric;
        private System.Windows.Forms.Label labelWaga;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private Infra.Formy.InfraCombo cmbKodWarSzczeg;
        private System.Windows.Forms.ComboBox cmbWarSzczegJakLiczyc;
        private Infra.Formy.InfraDateEdit ideWarSzczegOd;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.BindingSource bdsKodyWarSzczeg;
        private Infra.KP.Slowniki.KPSlRozne.Model.DSKPSlRozne dsKodyWarSzczeg;
        private System.Windows.Forms.BindingSource bdsWarSzczegJakLiczyc;
        private Infra.Formy.InfraDateEdit ideWarSzczegDo;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// This name is inserted into the error messages shown for null input, copy failures and
        /// save failures.
        /// </summary>
        private string obiektedycji_Nazwa = "STANOWISKO SŁUŻBOWE";
        /// <summary>
        /// The Kod values "S" and "D" are the values of cmbWarSzczegJakLiczyc. Only their first
        /// character is stored in metodaObliczDni.
        /// </summary>
        private readonly Typy.KodOpis WarSzczegObliczacWgStanWUmowie = new Typy.KodOpis("S", "Stanowiska w umowie");
        private readonly Typy.KodOpis WarSzczegObliczacWgDecyzujnie = new Typy.KodOpis("D", "Decyzyjnie");

        // ==============  LOKALNY KONSTRUKTOR BEZPARAMETRÓW DLA PROJEKTANTA =================
        public SlStPrDopisz()
            : base()
        {
        }

        // ============  LOKALNY KONSTRUKTOR Z PARAMETREM DLA SENSU PROGRAMOWANIA!  ==========
        public SlStPrDopisz(CtrlKPSlStPr refctrl)
            : base()
        {
            // Designer controls must exist before the binding setup below touches them.
            InitializeComponent();
            // Sorting by Kod puts the empty "(brak)" row, whose Kod is "", before the real codes.
            bdsKodyWarSzczeg.Sort = dsKodyWarSzczeg.KPSlRozne.KodColumn.ColumnName;

            refCtrl = refctrl;

            // ================  Klonowanie okresów obrachunkowych (robimy osobne dla od i do) ===============

            okresyod = refCtrl.OkresyObrachKP.Clone();
            okresydo = refCtrl.OkresyObrachKP.Clone();
            
            // ===============================  Wypełnianie Comboboxów ==================================

            //CmbbRodzajSt
            rodzatstCombo.DataSource = new RodzajStanowiskaSluzbLista();
            // SelectedValue is the Symbol string, and buttonOK_Click stores only its first
            // character.
            rodzatstCombo.ValueMember = "Symbol";
            rodzatstCombo.DisplayMember = "Opis";

            //aktywnywod, aktywnydo
            aktywnyodDateEdit.DataSource = okresyod;
            // The value member yields the period object itself, which buttonOK_Click and
            // aktywnyoddo_CustomValidation cast to OkresObrachKP. The display shows its start
            // date.
            aktywnyodDateEdit.ValueMember = "OkresKP";
            aktywnyodDateEdit.DisplayMember = "DataOdShortString";
            
            // The "to" combo shows each period's end date, while the "from" combo shows its start
            // date.
            aktywnydoDateEdit.DataSource = okresydo;
            aktywnydoDateEdit.ValueMember = "OkresKP";
            aktywnydoDateEdit.DisplayMember = "DataDoShortString";

            // This runs after all controls and bindings are set up.
            infraFormExtender.ExtendForm();
        }

        /// <summary>
        /// Fills every control from the given object for the current trybPracy.
        /// </summary>
        private void InicjowanieKontrolek(KPSlStPr kpslstpr)
        {
            this.Text = "Stanowiska służbowe - Dopisz/Zmień";

            // Uniqueness validation applies only when adding. In any other mode the existing code
            // is kept as is.
            kodValidText.ZablokujWalidacje = this.trybPracy != TrybPracyDopiszModyfikujEnum.Dopisz;
            // The code length is capped at 7 characters, matching the designer's MaxLength.
            kodValidText.MaxLength = Math.Min(refCtrl.XKPNagObEw.dlSymbUzyt, 7);
            // Padding first keeps Substring from throwing for short codes. For example, with
            // MaxLength 5, "AB" becomes "AB   " and then "AB", while "ABCDEFG" becomes "ABCDE".
            kodValidText.Text = kpslstpr.kod.PadRight(kodValidText.MaxLength).Substring(0, kodValidText.MaxLength).Trim();
            nazwaTextBox.Text = kpslstpr.nazwa;
            nazwaskrocTextBox.Text = kpslstpr.nazwaSkr;
            // The value is converted to a string so it matches the string Symbol values of the
            // bound list.
            rodzatstCombo.SelectedValue = kpslstpr.rodzajStPr.ToString();
            wagaNumeric.Value = kpslstpr.waga;

            // Wybranie z listy comboboxa okresu obrachunkowego wg          

            aktywnyodDateEdit.SelectedValue = okresyod.WybierzOkresObrachWgDataOd(kpslstpr.odDnia);
            // Each combo is positioned on the period matching the stored date, using its own
            // cloned list.
            aktywnydoDateEdit.SelectedValue = okresydo.WybierzOkresObrachWgDataDo(kpslstpr.doDnia);

            //--CmbbWarunkSzczeg

            bdsWarSzczegJakLiczyc.DataSource = new Formy.ObjectBindingList<Typy.KodOpis>(
                new Typy.KodOpis[] { WarSzczegObliczacWgStanWUmowie, WarSzczegObliczacWgDecyzujnie });

            // The order matters: the code list must be reloaded before a code can be selected from
            // it. The method list above must be bound before Find runs, and the enabled state
            // depends on the final selection.
            OdswiezDaneKodyWarunkowSzczegolnych();
            WypelnijWarunkiSzczegolneDlaKodu();
            UstawFormeKodWarSzczeg();

            //TextEdit symbol>>>
            if (this.trybPracy == TrybPracyDopiszModyfikujEnum.Dopisz) 
            { 
                // In add mode the code is typed by the user and gets focus.
                kodValidText.ReadOnly = false; 
                kodValidText.Select(); 
            }
            else
            { 
                // In modify mode the code stays fixed and focus moves to the name.
                kodValidText.ReadOnly = true;
                nazwaTextBox.Select(); 
            }
        }

        /// <summary>
        /// Odświeża listę kodów warunków szczególnych pracy, uzupełnioną o pozycję pustą.
        /// </summary>
        private void OdswiezDaneKodyWarunkowSzczegolnych()
        {
            // Clearing first prevents duplicate rows when the list is reloaded on reuse or after
            // the search dialog.
            dsKodyWarSzczeg.Clear();
            CntrlKPSlRozne cntrlKPSlRozne = new CntrlKPSlRozne(refCtrl.UprawnieniaOperatora);
            cntrlKPSlRozne.DajKPSlRozne(XKPConst.KPSlRozneSymbSlowWarunkiSzczegolnePracy, dsKodyWarSzczeg);

            // This appends the "(brak)" row with an empty Kod. Selecting it makes SelectedValue
            // "", which means no special conditions.
            dsKodyWarSzczeg.KPSlRozne.AddKPSlRozneRow("", "", "(brak)", "", "", "", false, "", DateTime.Now);
        }

        /// <summary>
        /// Wypełnia kod warunków szczególnych oraz jak liczyć dni dla konkretnego wprowadzonego kodu stanowiska pracy
        /// na podstawie zawartości słownika KPSlWarSzczeg_StanowSl 
        /// </summary>
        private void WypelnijWarunkiSzczegolneDlaKodu()
        {
            // The lookup uses the code already in the text box, so it must run after
            // InicjowanieKontrolek fills that box.
            var warunki = KPSlWarSzczeg_StanowSl.DajObiektDlaStanowiskaPr(this.kodValidText.Text);
            // Sprawdza czy dane stanowisko nie jest od razu skojarzone z WarSzczeg, wtedy wypełnia ten SlRozne automatycznie

            if (warunki != null)
            {
                // A stored code that is absent from the loaded dictionary falls back to "(brak)"
                // instead of leaving the combo unset.
                if (dsKodyWarSzczeg.KPSlRozne.Cast<DSKPSlRozne.KPSlRozneRow>().FirstOrDefault(r => r.Kod == warunki.kod)
                    != null)
                {
                    cmbKodWarSzczeg.SelectedValue = warunki.kod;
                }
                else
                {
                    cmbKodWarSzczeg.SelectedValue = "";
                }

                // Ustalanie sposobu obliczania dni pracy!
                int indexJakLiczycDniPracy = bdsWarSzczegJakLiczyc.Find("Kod", warunki.metodaObliczDni.Value.ToString());
                // Index 0 leaves the current selection unchanged. When the value is not found,
                // Find returns -1, and assigning that clears the selection.
                if (indexJakLiczycDniPracy != 0)
                {
                    cmbWarSzczegJakLiczyc.SelectedIndex = indexJakLiczycDniPracy;
                }

                // The stored "from" date is used directly, without a null check.
                ideWarSzczegOd.Value = warunki.odDnia.Value;
                if (warunki.doDnia.HasValue)
                {
                    ideWarSzczegDo.Value = warunki.doDnia.Value;
                }
                else
                {
                    // An empty "to" date is shown as a blank field, and buttonOK_Click reads it
                    // back as null.
                    ideWarSzczegDo.ValueIsDbNull = true;
                }
            }
            else
            {
                // "" selects the "(brak)" row, and UstawFormeKodWarSzczeg then disables the detail
                // fields.
                this.cmbKodWarSzczeg.SelectedValue = ""; //-> ustawia na brak warunków szczegolnych
            }
        }

        // =============================  PUBLICZNE METODY OTWIERAJĄCE ECRAN  ====================================

        /// <summary>
        /// Otworzenie modalne do edycji z odczytem z parametru.
        /// </summary>
        /// <param name="kpslstpr">Obiekt KPSlStPr</param>
        /// <param name="trybpracy">Rodzaj otwarcia ekranu (Dopisz, Modyfikuj)</param>
        /// <returns>Nowy lub zmodyfikowany obiekt KPSlStPr lub null w przypadku anulowania operacji.</returns>
        public KPSlStPr OtworzDoEdycji(KPSlStPr kpslstpr, TrybPracyDopiszModyfikujEnum trybpracy, IWin32Window oknoRodzica)
        {
            // A null object shows a message and returns null without opening the dialog.
            if (kpslstpr == null)
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP027(obiektedycji_Nazwa));
                return null;
            }

            this.trybPracy = trybpracy;
            this.kpSlStPr = kpslstpr;   // Zapamiętuje otrzymany obiekt do edycji;
            InicjowanieKontrolek(kpslstpr);
            // The window is reused, and Mono keeps the last DialogResult across ShowDialog calls.
            DialogResult = DialogResult.None;
            // Anuluj closes the dialog with Cancel because it is the form's CancelButton. Only the
            // OK handler sets OK, after a successful save.
            if (ShowDialog(oknoRodzica) != DialogResult.OK)
                return null;
            // The returned reference is the same instance that was passed in, with its fields
            // overwritten by buttonOK_Click.
            return kpSlStPr;
        }

        /// <summary>
        /// Ustawia formularz wprowadzania warunków szczególnych, różnie dla przypadku pustego pola z listy rozwijanej kod warunków szczególnych pracy oraz gdy jest wybrany jakiś kod.
        /// </summary>
        private void UstawFormeKodWarSzczeg()
        {
            // SelectedValue is null or "" when "(brak)" or nothing is selected.
            bool bylowybranyWarunek = !string.IsNullOrEmpty(cmbKodWarSzczeg.SelectedValue as string);

            // The "from" date is required only when a code is chosen. Otherwise the detail fields
            // are disabled and ignored by validation.
            ideWarSzczegOd._Wymagane = bylowybranyWarunek;
            ideWarSzczegOd.Enabled = bylowybranyWarunek;
            ideWarSzczegDo.Enabled = bylowybranyWarunek;
            cmbWarSzczegJakLiczyc.Enabled = bylowybranyWarunek;
        }

        // ==============================  EVENTY FORMY I KONTROLEK  ==============================

        #region EVENTY

        /// <summary>
        /// Zatwierdzenie danych kontroli wprowadzonych na ekranie i wyjście z ekranu.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Validation runs the custom validations for code uniqueness and period order. On
            // failure the dialog stays open.
            if (!Formy.InfraFormExtender.Validate(this))
                return;

            // Any exception while copying the values shows a message and leaves the dialog open
            // with nothing saved. An example is a null SelectedValue reaching ToString or a failed
            // cast.
            try
            {
                // Wpisuje wybrane wartości bezpośrednio z kontrolek do pól kPSlStPr
                kpSlStPr.sySlow = refCtrl.SymbolSlStPr;
                kpSlStPr.kod = kodValidText.Text;
                kpSlStPr.nazwa = nazwaTextBox.Text;
                kpSlStPr.nazwaSkr = nazwaskrocTextBox.Text;
                // The position type is stored as the first character of the selected Symbol.
                kpSlStPr.rodzajStPr = rodzatstCombo.SelectedValue.ToString()[0];
                kpSlStPr.waga = Convert.ToInt32(wagaNumeric.Value);

                // The active range runs from the start of the chosen "from" period to the end of
                // the chosen "to" period.
                kpSlStPr.odDnia = ((OkresObrachKP)aktywnyodDateEdit.SelectedValue).DataOd;
                kpSlStPr.doDnia = ((OkresObrachKP)aktywnydoDateEdit.SelectedValue).DataDo;

                // The chosen type is stored in OstatnioUzyte.
                OstatnioUzyte.SymbolRodzajuStanowiska = kpSlStPr.rodzajStPr.ToString(); ;
            }
            catch
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyKP.KP.KP003(obiektedycji_Nazwa));
                return;
            }

            // The position is saved first. The special-conditions entry is changed only if that
            // save succeeds.
            if (refCtrl.ZapisanieDanychDoBazy(kpSlStPr))
            {
                // The saved object is also stored in the controller's DataSet.
                refCtrl.ZapamietanieDanychDataSet(kpSlStPr);

                // ==============================  Modyfikacja WarSzczeg  ==============================

                var warunki = KPSlWarSzczeg_StanowSl.DajObiektDlaStanowiskaPr(this.kpSlStPr.kod); // odczyt czy obecnie są warunki szczególne dla stanowiska pracy

                // The special-conditions entry falls into one of four cases: removed, re-created
                // under a new code, updated in place, or left untouched when nothing differs.
                if (warunki != null)                    // już były warunki dla stanowiska pracy
                {
                    string kodWarSzczegNowy = cmbKodWarSzczeg.SelectedValue as string;

                    if (string.IsNullOrEmpty(kodWarSzczegNowy))
                    {   // Brak kodu - usunięcie obiektu KPSlWarSzczeg_StanowSl!
                        // Choosing "(brak)" deletes the existing entry.
                        warunki.Usun();
                    }
                    else if (warunki.kod != kodWarSzczegNowy)
                    {   // Zmiana kodu pracy w warunkach szczególnych
                        // A code change is written as a delete followed by an insert of the same
                        // object with the new values.
                        warunki.Usun();

                        warunki.kod = kodWarSzczegNowy;
                        warunki.odDnia = this.ideWarSzczegOd.Value.Date;
                        warunki.doDnia = ideWarSzczegDo.ValueIsDbNull ? default(DateTime?) : this.ideWarSzczegDo.Value.Date;
                        warunki.metodaObliczDni = ((string)cmbWarSzczegJakLiczyc.SelectedValue)[0];
                        warunki.oper = refCtrl.UprawnieniaOperatora.Login;
                        warunki.dataCzas = DateTime.Now;

                        warunki.Dopisz();
                    }
                    else if ((warunki.odDnia ?? DateTime.MinValue) != this.ideWarSzczegOd.Value.Date ||
                              warunki.doDnia != (ideWarSzczegDo.ValueIsDbNull ? default(DateTime?) : this.ideWarSzczegDo.Value.Date) ||
                              warunki.metodaObliczDni.Value.ToString() != (string)cmbWarSzczegJakLiczyc.SelectedValue)
                    {       // Zmiana danych kodu pracy w warunkach szczególnych
                        // With the code unchanged, only differing dates or methods trigger an
                        // update. If nothing changed, no write happens.
                        warunki.odDnia = this.ideWarSzczegOd.Value.Date;
                        warunki.doDnia = ideWarSzczegDo.ValueIsDbNull ? default(DateTime?) : this.ideWarSzczegDo.Value.Date;
                        warunki.metodaObliczDni = ((string)cmbWarSzczegJakLiczyc.SelectedValue)[0];

                        warunki.Modyfikuj();
                    }
                }
                else
                {                       // Wcześniej nie było jeszcze warunków dla stanowiska
                    string kodWarSzczeg = cmbKodWarSzczeg.SelectedValue as string;
                    if (!string.IsNullOrEmpty(kodWarSzczeg))    // Spr czy wybrano warunki
                    {
                        // A new entry is created only when a code is chosen. Its other fields come
                        // from the form, the operator login and the current time.
                        warunki = new KPSlWarSzczeg_StanowSl
                               (XKPConst.KPSlRozneSymbSlowWarunkiSzczegolnePracy,
                                kodWarSzczeg,
                                "XSS",
                                kpSlStPr.kod,
                               this.ideWarSzczegOd.Value.Date,
                               ideWarSzczegDo.ValueIsDbNull ? default(DateTime?) : this.ideWarSzczegDo.Value.Date,
                               ((string)cmbWarSzczegJakLiczyc.SelectedValue)[0],
                               refCtrl.UprawnieniaOperatora.Login,
                               DateTime.Now);

                        warunki.Dopisz();
                    }
                }

                // Setting OK ends ShowDialog in OtworzDoEdycji, which then returns the edited
                // object.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // The save failed, so a message is shown and the dialog stays open for another
                // attempt.
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP020(obiektedycji_Nazwa));
                return;
            }
        }

        /// <summary>
        /// Weryfikuje status niepowtarzalości symbolu, przy dopisywaniu nowego rekordu.
        /// </summary>
        private void kodValidText__CustomValidation(object sender, Formy.CustomValidationEventArgs e)
        {
            // In modify mode the code is read-only and already stored, so no checks are made.
            if (this.trybPracy == TrybPracyDopiszModyfikujEnum.Modyfikuj)
            {
                return;
            }


            //  ----->
            if (this.kodValidText.Text.Trim().Length < 1)
            {
                // A critical error blocks InfraFormExtender.Validate, so OK does nothing.
                e.CriticalError = true;
                e.ErrorMessage = "Niewypełniony symbol.";
                return;
            }

            // Uniqueness is checked within the dictionary given by refCtrl.SymbolSlStPr.
            if (KPSlStPr.CzyIstnieje(refCtrl.SymbolSlStPr, kodValidText.Text))
            {
                e.CriticalError = true;
                e.ErrorMessage = "Wykorzystany symbol stanowiska służbowego.";
            }
        }

        //>---------- Propozycja nazwy skróconej ------------

        private void nazwaskrocTextBox_Enter(object sender, EventArgs e)
        {
            // An empty short name is filled on entry with the full name cut to MaxLength. For
            // example, with MaxLength 35, a 50-character name keeps its first 35 characters,
            // trimmed.
            if (nazwaskrocTextBox.Text == null || nazwaskrocTextBox.Text.Length < 1)
            {
                nazwaskrocTextBox.Text = nazwaTextBox.Text.PadRight(nazwaskrocTextBox.MaxLength).Substring(0, nazwaskrocTextBox.MaxLength).Trim();
            }
        }

        /// <summary>
        /// Formatuje element widoczny w combobox.
        /// </summary>
        private void cmbKodWarSzczeg_Format(object sender, ListControlConvertEventArgs e)
        {
            // Real codes display as "Kod - Nazwa". The empty-code row displays only its name,
            // "(brak)".
            if (e.ListItem != null)
            {
                DSKPSlRozne.KPSlRozneRow row = (DSKPSlRozne.KPSlRozneRow)((DataRowView)e.ListItem).Row;
                if (!string.IsNullOrEmpty(row.Kod))
                {
                    e.Value = row.Kod + " - " + row.Nazwa;
                }
                else
                {
                    e.Value = row.Nazwa;
                }
            }
        }

        

        /// <summary>
        /// Opens the full dictionary for choosing a code, then reloads the list.
        /// </summary>
        private void cmbKodWarSzczeg_BtnSzukajClick(object sender, EventArgs e)
        {
			// The current code is captured before the reload below resets the list rows.
			string wpisanyKodSlRozne = this.cmbKodWarSzczeg.SelectedValue as string;

            Infra.Bezpieczenstwo.Uprawnienia operUprawnienia = refCtrl.UprawnieniaOperatora;
            CntrlKPSlRozne cntrlKPSlRozne = new CntrlKPSlRozne(operUprawnienia);
            CntrlFrmKPSlRozne cntrlFrmKPSlRozne = new CntrlFrmKPSlRozne(operUprawnienia, cntrlKPSlRozne);

            Infra.KP.Dziedzinowa.KPSlRozne kpSlRoznePomoc =
                cntrlFrmKPSlRozne.PokazSlownikZWyborem(Infra.GarmeTor.XKP.XKPConst.KPSlRozneSymbSlowWarunkiSzczegolnePracy, this);

			// The list is reloaded because the dictionary may have changed inside the chooser.
			OdswiezDaneKodyWarunkowSzczegolnych();

			if (kpSlRoznePomoc != null)
            {
                this.cmbKodWarSzczeg.SelectedValue = kpSlRoznePomoc.kod;
            }
			else
			{
				// With nothing chosen, the previous code is restored if it still exists. Otherwise
				// the selection falls back to "(brak)".
				var wpisanyKodIstnieje = dsKodyWarSzczeg.KPSlRozne.Cast<DSKPSlRozne.KPSlRozneRow>().Any(k => k.Kod == wpisanyKodSlRozne);
				this.cmbKodWarSzczeg.SelectedValue = wpisanyKodIstnieje ? wpisanyKodSlRozne : "";
			}
        }

        private void cmbKodWarSzczeg_SelectedValueChanged(object sender, EventArgs e)
        {
            // Each change of code re-evaluates which detail fields are enabled and required.
            UstawFormeKodWarSzczeg();
        }


        /// <summary>
        /// This handler is shared by the "from" and "to" combos.
        /// </summary>
        private void aktywnyoddo_CustomValidation(object sender, Formy.CustomValidationEventArgs e)
        {
            DateTime od, _do;

            // DataZerowa stands in for a missing selection on either side.
            od = _do = XKPConst.DataZerowa;

            if (aktywnyodDateEdit.SelectedValue != null)
                od = ((OkresObrachKP)aktywnyodDateEdit.SelectedValue).DataOd;

            if (aktywnydoDateEdit.SelectedValue != null)
                _do = ((OkresObrachKP)aktywnydoDateEdit.SelectedValue).DataDo;

            // The check fails only when "from" is later than "to" and "to" is set. A missing "to"
            // never fails.
            if (od > _do && _do != XKPConst.DataZerowa)
            {
                e.ErrorMessage = "Nieprawidłowy okres aktywności stanowiska służbowego.";
                e.CriticalError = true;
            }
        }

        /// <summary>
        /// Disposes the designer container, which includes the binding sources and the form
        /// extender.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Designer setup. The code box accepts only digits, uppercase letters, space, "_" and "-".
        /// The special-conditions combo binds Kod through bdsKodyWarSzczeg to dsKodyWarSzczeg's
        /// KPSlRozne table. Anuluj is the form's CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SlStPrDopisz));
			this.groupOpis = new System.Windows.Forms.GroupBox();
			this.wagaNumeric = new System.Windows.Forms.NumericUpDown();
			this.labelWaga = new System.Windows.Forms.Label();
			this.rodzatstCombo = new Infra.Formy.InfraCombo();
			this.labelRodzajSt = new System.Windows.Forms.Label();
			this.nazwaskrocTextBox = new Infra.Formy.InfraTextBox();
			this.labelNazwaSkroc = new System.Windows.Forms.Label();
			this.nazwaTextBox = new Infra.Formy.InfraTextBox();
			this.labelNazwa = new System.Windows.Forms.Label();
			this.labelKod = new System.Windows.Forms.Label();
			this.kodValidText = new Infra.Formy.ValidCharactersTextBox();
			this.groupParametry = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.aktywnydoDateEdit = new Infra.Formy.InfraCombo();
			this.aktywnyodDateEdit = new Infra.Formy.InfraCombo();
			this.label1 = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonAnuluj = new System.Windows.Forms.Button();
			this.infraFormExtender = new Infra.Formy.InfraFormExtender(this.components);
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.ideWarSzczegDo = new Infra.Formy.InfraDateEdit();
			this.label6 = new System.Windows.Forms.Label();
			this.cmbWarSzczegJakLiczyc = new System.Windows.Forms.ComboBox();
			this.bdsWarSzczegJakLiczyc = new System.Windows.Forms.BindingSource(this.components);
			this.ideWarSzczegOd = new Infra.Formy.InfraDateEdit();
			this.cmbKodWarSzczeg = new Infra.Formy.InfraCombo();
			this.bdsKodyWarSzczeg = new System.Windows.Forms.BindingSource(this.components);
			this.dsKodyWarSzczeg = new Infra.KP.Slowniki.KPSlRozne.Model.DSKPSlRozne();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.groupOpis.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.wagaNumeric)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nazwaskrocTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nazwaTextBox)).BeginInit();
			this.groupParametry.SuspendLayout();
			this.panel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bdsWarSzczegJakLiczyc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ideWarSzczegOd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsKodyWarSzczeg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsKodyWarSzczeg)).BeginInit();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ideWarSzczegDo)).BeginInit();
			this.SuspendLayout();
			// 
			// groupOpis
			// 
			this.groupOpis.Controls.Add(this.wagaNumeric);
			this.groupOpis.Controls.Add(this.labelWaga);
			this.groupOpis.Controls.Add(this.rodzatstCombo);
			this.groupOpis.Controls.Add(this.labelRodzajSt);
			this.groupOpis.Controls.Add(this.nazwaskrocTextBox);
			this.groupOpis.Controls.Add(this.labelNazwaSkroc);
			this.groupOpis.Controls.Add(this.nazwaTextBox);
			this.groupOpis.Controls.Add(this.labelNazwa);
			this.groupOpis.Controls.Add(this.labelKod);
			this.groupOpis.Controls.Add(this.kodValidText);
			this.groupOpis.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupOpis.Location = new System.Drawing.Point(8, 8);
			this.groupOpis.Name = "groupOpis";
			this.groupOpis.Size = new System.Drawing.Size(600, 166);
			this.groupOpis.TabIndex = 0;
			this.groupOpis.TabStop = false;
			this.groupOpis.Text = "Opis symbolu stanowiska służbowego";
			// 
			// wagaNumeric
			// 
			this.wagaNumeric.Location = new System.Drawing.Point(138, 122);
			this.wagaNumeric.Name = "wagaNumeric";
			this.wagaNumeric.Size = new System.Drawing.Size(121, 20);
			this.wagaNumeric.TabIndex = 9;
			// 
			// labelWaga
			// 
			this.labelWaga.AutoSize = true;
			this.labelWaga.Location = new System.Drawing.Point(12, 126);
			this.labelWaga.Name = "labelWaga";
			this.labelWaga.Size = new System.Drawing.Size(92, 13);
			this.labelWaga.TabIndex = 8;
			this.labelWaga.Text = "Waga stanowiska";
			// 
			// rodzatstCombo
			// 
			this.rodzatstCombo._NazwaPola = "Rodzaj stanowiska";
			this.rodzatstCombo._PierwszaWartosc = 0;
			this.rodzatstCombo._Wymagane = true;
			this.rodzatstCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.rodzatstCombo.FormattingEnabled = true;
			this.rodzatstCombo.Location = new System.Drawing.Point(138, 97);
			this.rodzatstCombo.Name = "rodzatstCombo";
			this.rodzatstCombo.NullText = null;
			this.rodzatstCombo.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.rodzatstCombo.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
			this.rodzatstCombo.Size = new System.Drawing.Size(121, 21);
			this.rodzatstCombo.TabIndex = 7;
			// 
			// labelRodzajSt
			// 
			this.labelRodzajSt.AutoSize = true;
			this.labelRodzajSt.Location = new System.Drawing.Point(12, 101);
			this.labelRodzajSt.Name = "labelRodzajSt";
			this.labelRodzajSt.Size = new System.Drawing.Size(96, 13);
			this.labelRodzajSt.TabIndex = 6;
			this.labelRodzajSt.Text = "Rodzaj stanowiska";
			// 
			// nazwaskrocTextBox
			// 
			this.nazwaskrocTextBox._ErrorText = "";
			this.nazwaskrocTextBox._NazwaPola = "Nazwa skrócona";
			this.nazwaskrocTextBox._PoleWymagane = true;
			this.nazwaskrocTextBox._PowiekszajPierwszaLitere = false;
			this.nazwaskrocTextBox.EditMask = null;
			this.nazwaskrocTextBox.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.nazwaskrocTextBox.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.nazwaskrocTextBox.ErrorInfo.ShowErrorMessage = false;
			this.nazwaskrocTextBox.Location = new System.Drawing.Point(138, 74);
			this.nazwaskrocTextBox.MaxLength = 35;
			this.nazwaskrocTextBox.Name = "nazwaskrocTextBox";
			this.nazwaskrocTextBox.NullText = null;
			this.nazwaskrocTextBox.Size = new System.Drawing.Size(431, 20);
			this.nazwaskrocTextBox.TabIndex = 5;
			this.nazwaskrocTextBox.Tag = null;
			this.nazwaskrocTextBox.Value = "";
			this.nazwaskrocTextBox.Enter += new System.EventHandler(this.nazwaskrocTextBox_Enter);
			// 
			// labelNazwaSkroc
			// 
			this.labelNazwaSkroc.AutoSize = true;
			this.labelNazwaSkroc.Location = new System.Drawing.Point(12, 78);
			this.labelNazwaSkroc.Name = "labelNazwaSkroc";
			this.labelNazwaSkroc.Size = new System.Drawing.Size(87, 13);
			this.labelNazwaSkroc.TabIndex = 4;
			this.labelNazwaSkroc.Text = "Nazwa skrócona";
			// 
			// nazwaTextBox
			// 
			this.nazwaTextBox._ErrorText = "";
			this.nazwaTextBox._NazwaPola = "Nazwa stanowiska";
			this.nazwaTextBox._PoleWymagane = true;
			this.nazwaTextBox._PowiekszajPierwszaLitere = false;
			this.nazwaTextBox.EditMask = null;
			this.nazwaTextBox.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.nazwaTextBox.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.nazwaTextBox.ErrorInfo.ShowErrorMessage = false;
			this.nazwaTextBox.Location = new System.Drawing.Point(138, 51);
			this.nazwaTextBox.MaxLength = 50;
			this.nazwaTextBox.Name = "nazwaTextBox";
			this.nazwaTextBox.NullText = null;
			this.nazwaTextBox.Size = new System.Drawing.Size(431, 20);
			this.nazwaTextBox.TabIndex = 3;
			this.nazwaTextBox.Tag = null;
			this.nazwaTextBox.Value = "";
			// 
			// labelNazwa
			// 
			this.labelNazwa.AutoSize = true;
			this.labelNazwa.Location = new System.Drawing.Point(12, 55);
			this.labelNazwa.Name = "labelNazwa";
			this.labelNazwa.Size = new System.Drawing.Size(96, 13);
			this.labelNazwa.TabIndex = 2;
			this.labelNazwa.Text = "Nazwa stanowiska";
			// 
			// labelKod
			// 
			this.labelKod.AutoSize = true;
			this.labelKod.Location = new System.Drawing.Point(12, 32);
			this.labelKod.Name = "labelKod";
			this.labelKod.Size = new System.Drawing.Size(118, 13);
			this.labelKod.TabIndex = 1;
			this.labelKod.Text = "Kod pozycji w słowniku";
			// 
			// kodValidText
			// 
			this.kodValidText._NazwaPola = "Kod pozycji w słowniku";
			this.kodValidText.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.kodValidText.FieldReference = "";
			this.kodValidText.Location = new System.Drawing.Point(138, 28);
			this.kodValidText.MaxLength = 7;
			this.kodValidText.Name = "kodValidText";
			this.kodValidText.Required = true;
			this.kodValidText.Size = new System.Drawing.Size(121, 20);
			this.kodValidText.TabIndex = 0;
			this.kodValidText.ValidText = "0123456789 _-ABCDEFGHIJKLMNOPQRSTUVWXYZ";
			this.kodValidText._CustomValidation += new Infra.Formy.ValidateControl(this.kodValidText__CustomValidation);
			// 
			// groupParametry
			// 
			this.groupParametry.Controls.Add(this.label5);
			this.groupParametry.Controls.Add(this.aktywnydoDateEdit);
			this.groupParametry.Controls.Add(this.aktywnyodDateEdit);
			this.groupParametry.Controls.Add(this.label1);
			this.groupParametry.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupParametry.Location = new System.Drawing.Point(8, 174);
			this.groupParametry.Name = "groupParametry";
			this.groupParametry.Size = new System.Drawing.Size(600, 90);
			this.groupParametry.TabIndex = 1;
			this.groupParametry.TabStop = false;
			this.groupParametry.Text = "Okres aktywności w umowach o pracę";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 54);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(47, 13);
			this.label5.TabIndex = 5;
			this.label5.Text = "Do dnia:";
			// 
			// aktywnydoDateEdit
			// 
			this.aktywnydoDateEdit._NazwaPola = "Okres aktywności do dnia";
			this.aktywnydoDateEdit._PierwszaWartosc = 0;
			this.aktywnydoDateEdit._Wymagane = false;
			this.aktywnydoDateEdit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.aktywnydoDateEdit.FormattingEnabled = true;
			this.aktywnydoDateEdit.Location = new System.Drawing.Point(138, 51);
			this.aktywnydoDateEdit.Name = "aktywnydoDateEdit";
			this.aktywnydoDateEdit.NullText = null;
			this.aktywnydoDateEdit.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.aktywnydoDateEdit.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
			this.aktywnydoDateEdit.Size = new System.Drawing.Size(121, 21);
			this.aktywnydoDateEdit.TabIndex = 4;
			this.aktywnydoDateEdit._CustomValidation += new Infra.Formy.ValidateControl(this.aktywnyoddo_CustomValidation);
			// 
			// aktywnyodDateEdit
			// 
			this.aktywnyodDateEdit._NazwaPola = "Okres aktywności od dnia";
			this.aktywnyodDateEdit._PierwszaWartosc = 0;
			this.aktywnyodDateEdit._Wymagane = false;
			this.aktywnyodDateEdit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.aktywnyodDateEdit.FormattingEnabled = true;
			this.aktywnyodDateEdit.Location = new System.Drawing.Point(138, 24);
			this.aktywnyodDateEdit.Name = "aktywnyodDateEdit";
			this.aktywnyodDateEdit.NullText = null;
			this.aktywnyodDateEdit.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.aktywnyodDateEdit.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
			this.aktywnyodDateEdit.Size = new System.Drawing.Size(121, 21);
			this.aktywnyodDateEdit.TabIndex = 3;
			this.aktywnyodDateEdit._CustomValidation += new Infra.Formy.ValidateControl(this.aktywnyoddo_CustomValidation);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 27);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(47, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Od dnia:";
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.Image = global::Infra.KP.Properties.Resources.button_OK;
			this.buttonOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonOK.Location = new System.Drawing.Point(448, 6);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "&OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonAnuluj
			// 
			this.buttonAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
			this.buttonAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonAnuluj.Location = new System.Drawing.Point(529, 6);
			this.buttonAnuluj.Name = "buttonAnuluj";
			this.buttonAnuluj.Size = new System.Drawing.Size(75, 23);
			this.buttonAnuluj.TabIndex = 3;
			this.buttonAnuluj.Text = "&Anuluj";
			this.buttonAnuluj.UseVisualStyleBackColor = true;
			// 
			// infraFormExtender
			// 
			this.infraFormExtender.Location = new System.Drawing.Point(3, 13);
			this.infraFormExtender.Name = "infraFormExtender";
			this.infraFormExtender.Size = new System.Drawing.Size(446, 16);
			this.infraFormExtender.SupressKeyEvents = false;
			this.infraFormExtender.TabIndex = 5;
			this.infraFormExtender.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.groupBox1);
			this.panel1.Controls.Add(this.groupParametry);
			this.panel1.Controls.Add(this.groupOpis);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding(8);
			this.panel1.Size = new System.Drawing.Size(616, 415);
			this.panel1.TabIndex = 0;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.ideWarSzczegDo);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.cmbWarSzczegJakLiczyc);
			this.groupBox1.Controls.Add(this.ideWarSzczegOd);
			this.groupBox1.Controls.Add(this.cmbKodWarSzczeg);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Location = new System.Drawing.Point(8, 264);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(600, 140);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Kod pracy w warunkach szczególnych lub o szczególnym charakterze";
			// 
			// ideWarSzczegDo
			// 
			this.ideWarSzczegDo._NazwaPola = "Warunki szczególne - Obowiązuje do";
			this.ideWarSzczegDo._Wymagane = false;
			this.ideWarSzczegDo.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
			this.ideWarSzczegDo.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
			this.ideWarSzczegDo.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
			this.ideWarSzczegDo.EmptyAsNull = true;
			this.ideWarSzczegDo.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDateNumericYear;
			this.ideWarSzczegDo.Location = new System.Drawing.Point(228, 79);
			this.ideWarSzczegDo.Name = "ideWarSzczegDo";
			this.ideWarSzczegDo.Size = new System.Drawing.Size(213, 20);
			this.ideWarSzczegDo.TabIndex = 5;
			this.ideWarSzczegDo.Tag = null;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(12, 82);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(103, 13);
			this.label6.TabIndex = 4;
			this.label6.Text = "Obowiązuje do dnia:";
			// 
			// cmbWarSzczegJakLiczyc
			// 
			this.cmbWarSzczegJakLiczyc.DataSource = this.bdsWarSzczegJakLiczyc;
			this.cmbWarSzczegJakLiczyc.DisplayMember = "Opis";
			this.cmbWarSzczegJakLiczyc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbWarSzczegJakLiczyc.FormattingEnabled = true;
			this.cmbWarSzczegJakLiczyc.Location = new System.Drawing.Point(228, 106);
			this.cmbWarSzczegJakLiczyc.Name = "cmbWarSzczegJakLiczyc";
			this.cmbWarSzczegJakLiczyc.Size = new System.Drawing.Size(213, 21);
			this.cmbWarSzczegJakLiczyc.TabIndex = 7;
			this.cmbWarSzczegJakLiczyc.ValueMember = "Kod";
			// 
			// bdsWarSzczegJakLiczyc
			// 
			this.bdsWarSzczegJakLiczyc.DataSource = typeof(Infra.Typy.KodOpis);
			// 
			// ideWarSzczegOd
			// 
			this.ideWarSzczegOd._NazwaPola = "Warunki szczególne - Obowiązuje od";
			this.ideWarSzczegOd._Wymagane = false;
			this.ideWarSzczegOd.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
			this.ideWarSzczegOd.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
			this.ideWarSzczegOd.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
			this.ideWarSzczegOd.EmptyAsNull = true;
			this.ideWarSzczegOd.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDateNumericYear;
			this.ideWarSzczegOd.Location = new System.Drawing.Point(228, 52);
			this.ideWarSzczegOd.Name = "ideWarSzczegOd";
			this.ideWarSzczegOd.Size = new System.Drawing.Size(213, 20);
			this.ideWarSzczegOd.TabIndex = 3;
			this.ideWarSzczegOd.Tag = null;
			// 
			// cmbKodWarSzczeg
			// 
			this.cmbKodWarSzczeg._NazwaPola = "Warunki szczególne - Kod pracy";
			this.cmbKodWarSzczeg._PierwszaWartosc = -1;
			this.cmbKodWarSzczeg._Wymagane = false;
			this.cmbKodWarSzczeg.BtnSzukajVisible = true;
			this.cmbKodWarSzczeg.DataSource = this.bdsKodyWarSzczeg;
			this.cmbKodWarSzczeg.DisplayMember = "Kod";
			this.cmbKodWarSzczeg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbKodWarSzczeg.FormattingEnabled = true;
			this.cmbKodWarSzczeg.Location = new System.Drawing.Point(228, 25);
			this.cmbKodWarSzczeg.MaxDropDownItems = 16;
			this.cmbKodWarSzczeg.Name = "cmbKodWarSzczeg";
			this.cmbKodWarSzczeg.NullText = null;
			this.cmbKodWarSzczeg.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.cmbKodWarSzczeg.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbKodWarSzczeg.Size = new System.Drawing.Size(213, 21);
			this.cmbKodWarSzczeg.TabIndex = 1;
			this.cmbKodWarSzczeg.ValueMember = "Kod";
			this.cmbKodWarSzczeg.BtnSzukajClick += new System.EventHandler(this.cmbKodWarSzczeg_BtnSzukajClick);
			this.cmbKodWarSzczeg.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cmbKodWarSzczeg_Format);
			this.cmbKodWarSzczeg.SelectedValueChanged += new System.EventHandler(this.cmbKodWarSzczeg_SelectedValueChanged);
			// 
			// bdsKodyWarSzczeg
			// 
			this.bdsKodyWarSzczeg.DataMember = "KPSlRozne";
			this.bdsKodyWarSzczeg.DataSource = this.dsKodyWarSzczeg;
			// 
			// dsKodyWarSzczeg
			// 
			this.dsKodyWarSzczeg.DataSetName = "DSKPSlRozne";
			this.dsKodyWarSzczeg.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 109);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(136, 13);
			this.label4.TabIndex = 6;
			this.label4.Text = "Obliczać dni pracy według:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 55);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(103, 13);
			this.label3.TabIndex = 2;
			this.label3.Text = "Obowiązuje od dnia:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 28);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(192, 13);
			this.label2.TabIndex = 0;
			this.label2.Text = "Kod pracy w warunkach szczególnych:";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.buttonOK);
			this.panel2.Controls.Add(this.buttonAnuluj);
			this.panel2.Controls.Add(this.infraFormExtender);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 415);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(616, 35);
			this.panel2.TabIndex = 1;
			// 
			// SlStPrDopisz
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonAnuluj;
			this.ClientSize = new System.Drawing.Size(616, 450);
			this.ControlBox = false;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SlStPrDopisz";
			this.Text = "SlStPrDopisz";
			this.groupOpis.ResumeLayout(false);
			this.groupOpis.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.wagaNumeric)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nazwaskrocTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nazwaTextBox)).EndInit();
			this.groupParametry.ResumeLayout(false);
			this.groupParametry.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.bdsWarSzczegJakLiczyc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ideWarSzczegOd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsKodyWarSzczeg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsKodyWarSzczeg)).EndInit();
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ideWarSzczegDo)).EndInit();
			this.ResumeLayout(false);

        }
    }
}
