/*
 * A modal dialog that collects the settings for a new employee document (type, template, document
 * date and journal symbol) and hands them to the controller, which creates the document. The
 * constructor fills the type combo, which in turn loads the templates. The "S" type also turns on
 * the seniority controls; their change handlers run WyliczDateStazu, which derives the document
 * date from the seniority range. Pokaz shows the form modally and returns the document that
 * btnOK_Click stored in ret, or null. The error flags bladdtOd and bladdtDo pass range failures
 * from WyliczDateStazu to the custom validators run on OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Kadry;
using Infra.Standardy;
using Infra.Formy;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Dziedzinowa;
using Infra.GarmeTor.XKPSlowniki;


namespace Infra.KP.Kadry.KPDOKPRAC
{
    public partial class FrmKPDOKPRACD : Form
    {
        Infra.Bezpieczenstwo.Uprawnienia upr;
        CntrlKPDOKPRAC cntrl;

        int nrEwid;
        string typUmowy;
        string nrUmowy;
        string typDok;
        DateTime? dataDok;
        string kategoria;
        string kodUmowy;
        string sysWynagr;
        /// <summary>
        /// Result returned by Pokaz; it stays null on cancel, and when creation throws or yields
        /// null.
        /// </summary>
        KPDokPrac ret;
        /// <summary>
        /// True when the last template load came from the first source in UstawCmbWzorDok. It
        /// decides which search dialog the template lookup button opens.
        /// </summary>
        bool kpzdoku;
        string wzorDok;

        Infra.GarmeTor.XKP.Dziedzinowa.KPParGlob parametr;


        /// <summary>
        /// Shortcut constructor that passes no preset template and always adds the form extender.
        /// </summary>
        public FrmKPDOKPRACD(Infra.Bezpieczenstwo.Uprawnienia upr, CntrlKPDOKPRAC cntrl, int nrEwid, string typUmowy, string nrUmowy, string typDok, DateTime? dataDok, string kategoria)
            :this(upr, cntrl, nrEwid, typUmowy, nrUmowy, typDok, dataDok, kategoria, null, true)
        { }

        /// <summary>
        /// True only when the preset type is "S"; it enables, shows and makes required the
        /// seniority kind and date range controls.
        /// </summary>
        bool tylkoStaz;

        public FrmKPDOKPRACD(Infra.Bezpieczenstwo.Uprawnienia upr, CntrlKPDOKPRAC cntrl, int nrEwid, string typUmowy, string nrUmowy, string typDok, DateTime? dataDok, string kategoria, string wzorDok, bool dodacInfraFormExtendera)
        {
            InitializeComponent();
            if (dodacInfraFormExtendera)
                DodajInfraFormExtender();

            this.upr = upr;
            this.cntrl = cntrl;

            this.nrEwid = nrEwid;
            this.typUmowy = typUmowy;
            this.nrUmowy = nrUmowy;
            this.typDok = typDok;
            this.dataDok = dataDok;
            this.wzorDok = wzorDok;
            this.kategoria = kategoria;

            // A missing or unreadable global parameter leaves parametr null, so the journal symbol
            // stays editable; btnOK_Click may later create that parameter.
            try { parametr = Infra.GarmeTor.XKP.Dziedzinowa.KPParGlob.DajObiekt(0, "GFDZIENNIK"); }
            catch { }
            if (parametr != null && kategoria != "NKCDOK")
            {
                txtSymbolDziennika.Text = parametr.tekstParam;
                txtSymbolDziennika.ReadOnly = true;
            }
            else if (kategoria == "NKCDOK")
            {
                txtSymbolDziennika.Text = "";
                txtSymbolDziennika.ReadOnly = true;
                txtSymbolDziennika.Visible = false;
                label4.Visible = false;
            }

            // Runs before tylkoStaz is set, so the type and template lists are built while the
            // seniority controls still have their designer state.
            UstawCmbTypDok();

            tylkoStaz = true;
            if (typDok == null || typDok != "S")
                tylkoStaz = false;
            else
            {
                UstawCmbStaze();
                // In seniority mode the document date starts empty and read-only; WyliczDateStazu
                // fills it when it can be derived.
                dtpDataDok.ValueIsDbNull = true;
                dtpDataDok.ReadOnly = true;
            }
            cmbRodzStaz.Enabled = tylkoStaz;
            dtpDataStazuOd.Enabled = tylkoStaz;
            dtpDataStazuDo.Enabled = tylkoStaz;
            dtpDataStazuOd._Wymagane = tylkoStaz;
            dtpDataStazuDo._Wymagane = tylkoStaz;
            dtpDataStazuOd.Visible = tylkoStaz;
            dtpDataStazuDo.Visible = tylkoStaz;
            labelNastJubileusz.Visible = tylkoStaz;
            labelPrzedzial.Visible = tylkoStaz;

            // With no contract the date defaults to today. With a contract, the contract record is
            // loaded into kpkupic, which later steps read for the code and date bounds.
            if (typUmowy == "" || typUmowy == null)
            {
                dtpDataDok.Value = DateTime.Today;
            }
            else
            {
                kpkupic = KPKUPiC.DajObiekt(typUmowy[0], nrEwid, nrUmowy);
                kodUmowy = kpkupic.kodUmowy;

                // A preset date fixes the document date; the user cannot change it.
                if (dataDok != null)
                {
                    dtpDataDok.Value = (DateTime)dataDok;
                    dtpDataDok.ReadOnly = true;
                }
            }

            if (tylkoStaz)
            {
                dtpDataStazuOd.Value = kpkupic.dataUmowyOd;
                // An end date in 1900 or earlier is treated as no end date, so the upper bound is
                // left for the user.
                if (kpkupic.dataZakoncz != null && kpkupic.dataZakoncz.Year > 1900)
                    dtpDataStazuDo.Value = kpkupic.dataZakoncz;
            }

            Infra.GarmeTor.XParGlob pg = Infra.GarmeTor.XParGlob.DajObiekt(Infra.GarmeTor.CntrlXOkresy.okresFirmy.okresO, "10ConStr");
            if (pg == null)
                OknaDialogowe.ErrorSzablon("Proszę zainstalować parametry domyślne systemu INFRA");
            else
                SyvaTia.Start.UstawSrodowisko(pg.tekstParam, Application.StartupPath);

            // Extending the form comes last, after every control has its final state.
            if (dodacInfraFormExtendera)
                infraFormExtender1.ExtendForm();
        }

        /// <summary>
        /// Blocks until the dialog closes, then returns the document that btnOK_Click stored, or
        /// null.
        /// </summary>
        internal KPDokPrac Pokaz(IWin32Window oknoRodzica)
        {
            ShowDialog(oknoRodzica);
            return ret;
        }

        /// <summary>
        /// Builds the extender by hand rather than in InitializeComponent, so callers can choose to
        /// leave it out. It is placed on the bottom panel next to the buttons.
        /// </summary>
        private void DodajInfraFormExtender()
        {
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.panel1.Controls.Add(this.infraFormExtender1);
            this.infraFormExtender1.Location = new System.Drawing.Point(3, 9);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 2;
        }

        /// <summary>
        /// Refills the template table from two sources in turn. The first is asked by contract
        /// type, contract code and document type; any exception there is ignored and kpzdoku keeps
        /// its old value. When no rows result, the second source is queried by category and
        /// document type after the environment is set up. Only if that query succeeds is kpzdoku
        /// set to false.
        /// </summary>
        void UstawCmbWzorDok()
        {
            ds.Wzorce.Clear();

            try { KPZDOKU.KPZDokU.DajWzorceFrmKPDOKPRACD(ds, typUmowy, kodUmowy, typDok); kpzdoku = true; }
            catch { }

            if (ds.Wzorce.Rows.Count == 0)
            {
                try
                {
                    Infra.GarmeTor.XParGlob pg = Infra.GarmeTor.XParGlob.DajObiekt(Infra.GarmeTor.CntrlXOkresy.okresFirmy.okresO, "10ConStr");
                    if (pg == null)
                        OknaDialogowe.ErrorSzablon("Proszę zainstalować parametry domyślne systemu INFRA");
                    else
                        SyvaTia.Start.UstawSrodowisko(pg.tekstParam, Application.StartupPath);
                    SyvaTia.Wzorce.DajWszystkoKategoriaTyp(ds, kategoria, typDok);
                    kpzdoku = false;
                }
                catch { }
            }            

            cmbWzorDok._ClearErrors();
        }

        /// <summary>
        /// Chooses one of three ways to fill the type list. If no type is preset and there is a
        /// contract, the types come from the database. If there is neither a type nor a contract, a
        /// single "Informacja" row is used. If a type is preset, one row is built from its first
        /// character. After that the handler syncs typDok, and the templates are reloaded.
        /// </summary>
        void UstawCmbTypDok()
        {
            cmbTypDok.ReadOnly = false;

            if (typDok == null || typDok == "")
            {
                if (!(typUmowy == "" || typUmowy == null))
                {
                    ds.Typy.Clear();

                    try
                    {
                        if (kategoria != "NKCDOK")
                            KPDokPrac.DajTypyDokumentuFrmKPDOKPRACD(ds, nrEwid, cntrl.typUmowy[0], nrUmowy);
                        else
                            KPDokPrac.DajTypyDokumentuFrmKPDOKPRACD_UC(ds, nrEwid, cntrl.typUmowy[0], nrUmowy);
                        // Exactly one available type is selected and locked, so the user cannot
                        // leave it empty.
                        if (ds.Typy.Rows.Count == 1)
                        {
                            cmbTypDok.ReadOnly = true;
                            cmbTypDok.SelectedIndex = 0;
                        }
                    }
                    catch { }
                }
                else
                {
                    ds.Typy.Clear();
                    // The row's date is set to null, so bdsTypy_CurrentChanged leaves the document
                    // date editable.
                    ds.Typy.AddTypyRow("I", "Informacja", DateTime.Now).SetDataNull();
                    cmbTypDok.ReadOnly = true;
                    cmbTypDok.SelectedIndex = 0;
                }
            }
            else
            {
                ds.Typy.Clear();

                // Types U, A, P, Z and R take their row date from dataDok, which must then be set.
                // In the NKCDOK category, U, Z and R get a "C" suffix, so "U" becomes "UC". The S
                // type falls back to today when no date is given.
                switch (typDok[0].ToString())
                {
                    case "I":
                        ds.Typy.AddTypyRow(kategoria == "NKCDOK" ? "I" : "I", "Informacja", DateTime.Today).SetDataNull();
                        break;

                    case "U":
                        ds.Typy.AddTypyRow(kategoria == "NKCDOK" ? "UC" : "U", "Umowa", (DateTime)dataDok);
                        break;

                    case "A":
                        ds.Typy.AddTypyRow("A", "Aneks", (DateTime)dataDok);
                        break;

                    case "P":
                        ds.Typy.AddTypyRow("P", "Zmiana płac", (DateTime)dataDok);
                        break;

                    case "Z":
                        ds.Typy.AddTypyRow(kategoria == "NKCDOK" ? "ZC" : "Z", "Zakończenie", (DateTime)dataDok);
                        break;

                    case "R":
                        ds.Typy.AddTypyRow(kategoria == "NKCDOK" ? "RC" : "R", "Rachunek", (DateTime)dataDok);
                        break;

                    case "S":
                        ds.Typy.AddTypyRow("S", "Staż", dataDok == null ? DateTime.Today : (DateTime)dataDok);
                        break;
                }
                cmbTypDok.ReadOnly = true;
                cmbTypDok.SelectedIndex = 0;
            }
            // Called directly because setting SelectedIndex may not raise the event when the index
            // does not change. This keeps typDok equal to the selected value.
            cmbTypDok_SelectedIndexChanged(null, null);            
            cmbTypDok._ClearErrors();
            UstawCmbWzorDok();
        }

        /// <summary>
        /// Reloads all seniority kinds. A failed load leaves the list empty instead of stopping the
        /// dialog.
        /// </summary>
        void UstawCmbStaze()
        {
            ds.Staze.Clear();

            try { KPStazNaglowki.DajWszystko(ds, ds.Staze.TableName); }
            catch { }

            cmbRodzStaz._ClearErrors();
        }

        void button2_Click(object sender, EventArgs e)
        {
            ret = null;
            Close();
        }

        /// <summary>
        /// Nothing happens unless every control passes validation, including the custom date range
        /// checks. The warning for type Z does not block creation. When creation succeeds the form
        /// closes with ret set. On an exception the error is shown, ret is cleared and the dialog
        /// stays open so the user can retry.
        /// </summary>
        void btnOK_Click(object sender, EventArgs e)
        {
            if (Infra.Formy.InfraFormExtender.Validate(this))
            {
                if (typDok == "Z" && kpkupic.nrUmSwiadPr == "")
                {
                    OknaDialogowe.WarningSzablon("Umowa nie została zakończona z opcją wystawienia świadectwa pracy. Dokument może zawierać niepełne dane i jest tylko symulacją. Aby wystawić właściwe świadectwo pracy wykonaj ponownie zakończenie umowy z opcją wydania świadectwa pracy.", "Uwaga", this);
                }
                // In the NKPDOK category, a missing journal parameter is created from the symbol
                // the user typed. Any failure to save it is ignored, and the document is still
                // created.
                if (parametr == null && kategoria == "NKPDOK")
                {
                    parametr = new Infra.GarmeTor.XKP.Dziedzinowa.KPParGlob(0, "GFDZIENNIK", 'C', "Symbol dzi. pism działu KADR", "GFDOKK", "Dokumenty działu KADR", txtSymbolDziennika.Text, "", "", "", true, upr.Login, DateTime.Now);
                    try
                    {
                        parametr.Dopisz();
                    }
                    catch { }
                }

                try
                {
                    ret = cntrl.TworzNowyDokumentInternal(dtpDataDok.Value, typDok, cmbWzorDok.SelectedValue as string, txtSymbolDziennika.Text, null, false, true, false, this);
                    if (ret != null)
                    {
                        Close();
                    }
                }
                catch (Exception ex)
                {
                    OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                    ret = null;
                }
            }
        }

        private void dtpDataDok_ValueChanged(object sender, EventArgs e)
        {
            dataDok = dtpDataDok.Value;
        }

        private void cmbTypDok_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // If nothing is selected, SelectedValue is null, the exception is swallowed, and
                // typDok and the templates stay as they were.
                typDok = cmbTypDok.SelectedValue.ToString();
                UstawCmbWzorDok();
            }
            catch { }
        }

        /// <summary>
        /// The search dialog depends on where the current templates came from. Each branch reloads
        /// the list afterwards so that the chosen symbol exists in it before it is selected.
        /// </summary>
        private void cmbWzorDok_BtnSzukajClick(object sender, EventArgs e)
        {
            if (!kpzdoku)
            {
                try
                {
                    SyvaTia.WzorceCntrl cntrl = new SyvaTia.WzorceCntrl();
                    SyvaTia.Wzorce.SetTyp(typDok);
                    SyvaTia.Wzorce.SetKategoria(kategoria);
                    string wzorceSymbol = cntrl.Szukaj(this);

                    UstawCmbWzorDok();

                    cmbWzorDok.SelectedValue = wzorceSymbol;
                    cmbWzorDok._ClearErrors();
                }
                catch { }
            }
            else
            {
                try
                {
                    KPZDOKU.CntrlKPZDokU cntrl = new KPZDOKU.CntrlKPZDokU(upr);
                    cntrl.Kategoria = kategoria;

                    SymbolOpis so = null;

                    // The pay system is looked up only when a document date is known; otherwise
                    // the search runs without it.
                    if (dataDok != null)
                        so = KPKHP.DajSystemWynagrodzeniaPracyPracownika(new UmowaIdentyfikator(nrEwid, GarmeTor.XKP.KPEnumParser.DajTypUmowy(typUmowy), nrUmowy), (DateTime)dataDok);

                    KPZDOKU.KPZDokU wzorceSymbol = cntrl.Szukaj(typUmowy, kodUmowy, so != null ? so.Symbol : null, this);

                    UstawCmbWzorDok();

                    string symbolWzorca = wzorceSymbol.symbolDok;
                    cmbWzorDok.SelectedValue = symbolWzorca;
                    cmbWzorDok._ClearErrors();
                }
                catch { }
            }
        }

        /// <summary>
        /// A type row with a null date unlocks the document date. A row with a date locks the field
        /// and copies that date into it. Either way the templates are reloaded.
        /// </summary>
        private void bdsTypy_CurrentChanged(object sender, EventArgs e)
        {
            try
            {
                DSKPDOKPRACD.TypyRow typyRow = (DSKPDOKPRACD.TypyRow)((DataRowView)bdsTypy.Current).Row;
                if (typyRow.IsDataNull())
                {
                    dtpDataDok.ReadOnly = false;
                }
                else
                {
                    dtpDataDok.ReadOnly = true;
                    dtpDataDok.Value = typyRow.Data;
                }
                UstawCmbWzorDok();
            }
            catch { }
        }

        /// <summary>
        /// The dictionary can add or change entries, so the list is reloaded before the returned
        /// kind is selected.
        /// </summary>
        private void cmbRodzStaz_BtnSzukajClick(object sender, EventArgs e)
        {
            // If the dictionary returns no choice, wyb is null and the selection is left as it was.
            KPStazNaglowki wyb = CtrlKPSlStaz.DajUchwyt(upr).WywolanieSlownikPomocZPelnaObsluga(this, null);

            UstawCmbStaze();

            if (wyb != null)
                cmbRodzStaz.SelectedValue = wyb.rodzStazu;
            cmbRodzStaz._ClearErrors();
        }

        /// <summary>
        /// Derives the document date from the seniority kind and the from and to dates. It runs
        /// only when a kind is selected and both dates are set. If a date falls outside the
        /// contract, its flag is raised, the control is marked and the method returns false,
        /// leaving the flags for the validators. Otherwise the document date stays empty unless a
        /// threshold case sets it.
        /// </summary>
        bool WyliczDateStazu()
        {
            bool stazZostalWyliczony = false;
            this.labelNastJubileusz.Text = "";
            if (cmbRodzStaz.Enabled && cmbRodzStaz.SelectedValue != null &&
                !dtpDataStazuOd.ValueIsDbNull && !dtpDataStazuDo.ValueIsDbNull)
            {
                // The contract is reloaded here rather than taken from kpkupic, so the range check
                // uses current data.
                KPKUPiC kPKUPiC = KPKUPiC.DajObiekt(typUmowy[0], nrEwid, nrUmowy);

                if (!kPKUPiC.SprawdzDateWOkresieUmowy(dtpDataStazuOd.Value))
                {
                    bladdtOd = true;
                    dtpDataStazuOd._IsOk();
                }
                else bladdtOd = false;
                if (!kPKUPiC.SprawdzDateWOkresieUmowy(dtpDataStazuDo.Value))
                {
                    bladdtDo = true;
                    dtpDataStazuDo._IsOk();
                }
                else bladdtDo = false;
                if (bladdtOd || bladdtDo)
                    return false;

                // The selected value is parsed as an int and identifies the employee's seniority
                // record for this contract.
                KPUPStaz kpUpStaz = KPUPStaz.DajObiekt(nrEwid, kPKUPiC.typUmowy, kPKUPiC.nrUmowy, int.Parse(cmbRodzStaz.SelectedValue.ToString()));

                // Seniority is measured at both ends of the range; comparing the entitlement
                // levels found for each shows whether a threshold is crossed inside it.
                decimal dniStazOd = KPUPStaz.LICZSTAZ(kpUpStaz, dtpDataStazuOd.Value);
                decimal dniStazDo = KPUPStaz.LICZSTAZ(kpUpStaz, dtpDataStazuDo.Value);

                KPStazTWymiary wymStOd = KPUPStaz.LICZWYMIARST(kpUpStaz, dniStazOd);
                KPStazTWymiary wymStDo = KPUPStaz.LICZWYMIARST(kpUpStaz, dniStazDo);


                if (wymStOd != null && wymStDo != null)
                {
                    if (wymStDo.wymiar > wymStOd.wymiar)
                    {// jeżeli staż przeskoczył do następnego progu
                        // The document date is the day before the anniversary that reaches the new
                        // level: the continuity date plus stazMin years, minus one day. For
                        // example, stazMin 10 gives the eve of the tenth anniversary.
                        DateTime dataKon = kpUpStaz.dataCiagl.AddYears((int)wymStDo.stazMin);
                        dataKon = dataKon.AddDays(-1);
                        this.dtpDataDok.Value = dataKon;
                        stazZostalWyliczony = true;
                    }
                    else if (wymStDo.wymiar == wymStOd.wymiar && wymStDo.stazMax > 0)
                    {//zakres wymiaru nie uległ zmianie
                        // When the level stays the same, the label shows the next anniversary,
                        // which is the continuity date plus stazMax years. Nothing else changes
                        // except for kind "5".
                        DateTime dataNastJubileusza = kpUpStaz.dataCiagl.AddYears((int)wymStDo.stazMax);
                        this.labelNastJubileusz.Text = "Najbliższy jubil.: " + dataNastJubileusza.ToShortDateString();
                        if (cmbRodzStaz.SelectedValue.ToString() == "5" /*5 to jest staz %*/)
                        {// w zakresie procentów w tym okresie nie ma przerwy
                            this.dtpDataDok.Value = this.dtpDataStazuDo.Value;
                            stazZostalWyliczony = true;
                        }
                    }
                }
            }
            // On a successful pass the flags and error marks are cleared. The document date is
            // emptied unless a branch above set it.
            bladdtOd = bladdtDo = false;
            dtpDataStazuOd._ClearErrors();
            dtpDataStazuDo._ClearErrors();
            this.dtpDataDok.ValueIsDbNull = !stazZostalWyliczony;
            return true;
        }

        private void cmbRodzStaz_SelectedIndexChanged(object sender, EventArgs e)
        {
            WyliczDateStazu();
        }

        private void dtpDataStazu_ValueChanged(object sender, EventArgs e)
        {
            WyliczDateStazu();
        }

        /// <summary>
        /// Contract record loaded in the constructor; the validators read its start and end dates.
        /// </summary>
        Infra.KP.Dziedzinowa.KPKUPiC kpkupic;
        bool bladdtOd;
        bool bladdtDo;
        /// <summary>
        /// Raises a blocking error when the from date falls before the contract start or
        /// WyliczDateStazu already flagged it. A disabled control, or a missing contract whose
        /// exception is swallowed, skips the date check.
        /// </summary>
        private void dtpDataStazuOd__CustomValidation(object sender, Infra.Formy.CustomValidationEventArgs e)
        {
            if (dtpDataStazuOd.Enabled)
            {
                try
                {
                    bladdtOd = bladdtOd || kpkupic.dataUmowyOd > dtpDataStazuOd.Value;
                }
                catch { }
                if (bladdtOd)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Data poza okresem umowy";
                }
            }
        }

        /// <summary>
        /// Blocking check that the to date does not pass the contract end date, combined with any
        /// flag already set by WyliczDateStazu.
        /// </summary>
        private void dtpDataStazuDo__CustomValidation(object sender, Infra.Formy.CustomValidationEventArgs e)
        {
            if (dtpDataStazuDo.Enabled)
            {
                try
                {
                    // An end date in 1900 or before counts as no end date, so an open-ended
                    // contract never fails this check; a date equal to the end date is accepted.
                    bladdtDo = bladdtDo || (kpkupic.dataZakoncz != null && kpkupic.dataZakoncz.Year > 1900 ? dtpDataStazuDo.Value > kpkupic.dataZakoncz : false);
                }
                catch { }
                if (bladdtDo)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Data poza okresem umowy";
                }
            }
        }
    }
}
