/*
 * A dialog that adds a new MDTKaucjeWITD record or edits an existing one, depending on whether the
 * constructor receives a record. The constructor switches the debtor lookup by the "100ProgFK_"
 * global parameter and sets the title suffix; Shown then fills the fields in edit mode. OK
 * validates the form, builds a fresh object from the field values, and saves it with Modyfikuj or
 * Dopisz. It then exposes the object through DaneWprowadzoneMDTKaucje with DialogResult.OK. The
 * search handlers open lookup dialogs and write the chosen symbol back into the debtor or decision
 * field.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Infra.Formy;
using Infra.GarmeTor;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Obj2Win;

namespace Infra.Mandaty
{
    public partial class FrmMDTKaucjeWITDDM : Form
    {
        Uprawnienia upr;
        DepositController cntrl;
        /// <summary>
        /// Record being edited, or null when adding; the constructor, OK and Shown all branch on
        /// this null test.
        /// </summary>
        MDTKaucjeWITD ent;

        /// <summary>
        /// Set to the saved object only after a successful save, and to null on Cancel; the caller
        /// reads it once the dialog closes.
        /// </summary>
        public MDTKaucjeWITD DaneWprowadzoneMDTKaucje { get; set; }

        public FrmMDTKaucjeWITDDM(Uprawnienia upr, DepositController cntrl, MDTKaucjeWITD modyfikowany = null)
        {
            InitializeComponent();

            var parGlobPodpItd = MDTParGlob.DajObiekt("100ProgFK_");
            var parGlobNazSl = MDTParGlob.DajObiekt("110SySlow_");

            // When this global parameter is "INFRA", the debtor field looks up the dictionary
            // class from GarmeTor.dll instead of the designer's debtor class. Unlike the search
            // handler, this line does not null-check the parameter.
            if (parGlobPodpItd.tekstParam == "INFRA")
            {
                // Each setter sits in its own try, so an exception from one does not skip the
                // rest; the file and class are cleared before the new pair is assigned.
                try { pskDluznik.PlikDLL = null; }
                catch { }
                try { pskDluznik.KlasaDziedzinowa = null; }
                catch { }
                try { pskDluznik.PlikDLL = "GarmeTor.dll"; }
                catch { }
                try { pskDluznik.KlasaDziedzinowa = "Infra.GarmeTor.XSlKth"; }
                catch { }
                // The suffix is the dictionary name from "110SySlow_", the same value the debtor
                // search passes to CntrlXSlKth.
                pskDluznik.CzlonPo = parGlobNazSl.tekstParam;
            }

            this.upr = upr;
            this.cntrl = cntrl;
            this.ent = modyfikowany;

            if (ent != null)
            {
                Text += "modyfikacja";
            }
            else
            {
                Text += "dodawanie";

                MDTParGlob parGlobNumProtITD = MDTParGlob.DajObiekt("10NumWITD_");

                // A new record gets a prefilled protocol number: if the "10NumWITD_" text were
                // "17", the field would show "WITD.DI.P.17".
                txtNumerProtokolu.Text = "WITD.DI.P." + parGlobNumProtITD.tekstParam;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!InfraFormExtender.Validate(this)) // jeżeli kontrolki na formie nie przejdą walidacji na forimie to nie będzie wykonywane dalsze polecenie OK

                return;

            // An empty decision field is stored as null rather than as an empty string.
            string decyzja = pskDecyzja.Text == "" ? null : pskDecyzja.Text;

            DateTime dataWplaty = dtpDataWplaty.Value;
            string dokumentWplaty = txtDokWplaty.Text;
            string wB = txtWB.Text;
            string numerProtokolu = txtNumerProtokolu.Text;
            decimal? kwota = (decimal)nudKwota.Value;

            // An empty date text means no rebooking date; otherwise the control's value is taken.
            DateTime? dataPrzeks = dtpDataPrzeks.Text == "" ? (DateTime?)null : dtpDataPrzeks.Value;

            // Parsing drops the zero padding that Shown adds, so "00042" becomes 42.
            int dluznik = int.Parse(pskDluznik.Text);

            // The login of the current user and the current time are stamped on every saved
            // record.
            var c = new MDTKaucjeWITD(decyzja, dataWplaty, dokumentWplaty, wB, numerProtokolu, kwota, dataPrzeks, dluznik, txtUwagi.Text, upr.Login, DateTime.Now);

            if (ent != null)
            {
                try
                {
                    // The original protocol number is passed, so the stored row is located by its
                    // old key even when the user edited that field.
                    c.Modyfikuj(ent.numerProtokolu);
                }
                catch (Exception ex)
                {
                    // On failure the error dialog is shown and the form stays open without setting
                    // DialogResult or the result property.
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                    return;
                }
            }
            else
            {
                try
                {
                    c.Dopisz();                  
                }
                catch (Exception ex)
                {
                    OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                    return;
                }
            }

            DaneWprowadzoneMDTKaucje = c;
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            DaneWprowadzoneMDTKaucje = null;
            Close();
        }

        private void txtNumerProtokolu_Enter(object sender, EventArgs e)
        {
        }

        private void FrmMDTKaucjeDM_Load(object sender, EventArgs e)
        {
            // Focus starts in the debtor field, the first field on the form.
            pskDluznik.Select();
        }

        private void pskDluznik_OnSzukajClick(object sender, EventArgs args)
        {
            var parGlobPodpItd = MDTParGlob.DajObiekt("100ProgFK_");
            var parGlobNazSl = MDTParGlob.DajObiekt("110SySlow_");

            if (parGlobPodpItd != null && parGlobPodpItd.tekstParam == "INFRA")
            {
                // The dictionary search starts from the typed text; if the user cancels the search
                // and null comes back, the field keeps its text.
                XSlKth z = new CntrlXSlKth(upr).Szukaj(parGlobNazSl.tekstParam, pskDluznik.Text, this);
                if (z != null)
                {
                    pskDluznik.Text = z.syKth;
                }
            }
            else
            {
                CntrlMDTDluznicyWITD cntlDluznicyWITD = new CntrlMDTDluznicyWITD(this.upr);

                // A numeric text that names an existing debtor preselects it in the search; any
                // parse or lookup exception is swallowed and the search starts from null.
                MDTDluznicyWITD dluz = null;
                if (pskDluznik.Text != "")
                {
                    try
                    {
                        dluz = MDTDluznicyWITD.DajObiekt(int.Parse(pskDluznik.Text));
                    }
                    catch { }
                }

                MDTDluznicyWITD dluznik = cntlDluznicyWITD.Szukaj(dluz, this);

                if (dluznik != null)
                {
                    pskDluznik.Text = dluznik.symbol.ToString();
                }
            }
        }

        private void pskDecyzja_OnSzukajClick(object sender, EventArgs args)
        {
            DecyzjeWITD.CntrlDecyzjeWITD cntrl = new DecyzjeWITD.CntrlDecyzjeWITD(upr);
            // The current Wartosc is passed as the starting selection only when it is an
            // MDTDecyzjeWITD; otherwise null is passed.
            MDTDecyzjeWITD dec = cntrl.Szukaj(pskDecyzja.Wartosc as MDTDecyzjeWITD, this);

            if (dec != null)
            {
                pskDecyzja.Text = dec.nrDec;
            }
        }

        private void pskDecyzja__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // The check runs only when both fields resolve to the expected types; if either
            // Wartosc is null or of another type, validation passes.
            MDTDluznicyWITD dluznik = pskDluznik.Wartosc as MDTDluznicyWITD;
            MDTDecyzjeWITD dec = pskDecyzja.Wartosc as MDTDecyzjeWITD;
            if (dluznik != null && dec != null)
            {
                // Example: debtor symbol 42 with a decision whose Debtor is 57 blocks saving with
                // the message below.
                if (dluznik.symbol.Value != dec.Debtor.Value)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Decyzja dotyczy innego dłużnika niż kaucja. Proszę skorygować.";
                }
            }
        }

        private void FrmMDTKaucjeDM_Shown(object sender, EventArgs e)
        {
            // Fields are filled only in edit mode; add mode keeps the prefilled protocol number.
            if (ent != null)
            {
                if (MDTParGlob.DajObiekt("100ProgFK_").tekstParam == "INFRA")
                {
                    var nagOb = XNagObEw.DajXNagObEw(MDTParGlob.DajObiekt("110SySlow_").tekstParam);
                    // The symbol is left-padded with zeros to the length dlSymbUzyt: debtor 42
                    // with length 5 shows "00042".
                    pskDluznik.Text = ent.dluznik.ToString().PadLeft(nagOb.dlSymbUzyt, '0');
                }
                else
                {
                    pskDluznik.Text = ent.dluznik.ToString();
                }
                txtDokWplaty.Text = ent.dokumentWplaty;
                txtWB.Text = ent.wB;
                txtNumerProtokolu.Text = ent.numerProtokolu;
                nudKwota.Value = ent.kwota;
                dtpDataWplaty.Value = ent.dataWplaty.Value;
                pskDecyzja.Text = (ent.decyzja == null) ? "" : ent.decyzja;
                txtUwagi.Text = ent.uwagi;
                if (ent.dataPrzeksiegowania.HasValue == true)
                {
                    // Dates with a year of 1900 or earlier are treated as no date, so the field
                    // stays empty, e.g. for 1900-01-01.
                    if (ent.dataPrzeksiegowania.Value.Year > 1900)
                    {
                        dtpDataPrzeks.Value = ent.dataPrzeksiegowania.Value;
                    }
                }
            }
        }

        private void txtWB__CustomValidation(object sender, CustomValidationEventArgs e)
        {

        }
    }
}
