/*
 * Shows a dialog that collects the settings for a leave calculation: employment status, calendar
 * year, absence symbol and two calculation flags. The constructor fills the controls with defaults
 * and hooks the absence-symbol search. The search opens the absence help for the settlement period
 * containing 1 January of the chosen year. OK validates the form, copies the choices into the
 * public fields, sets nacisnietoOK and closes, so callers read those fields only after the dialog
 * is gone.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.GarmeTor;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using C1.Win.C1List;
using Infra.Narzedzia;
using Wydruki;
using C1.C1Preview;
using System.Data.SqlClient;
using Infra.SqlClient;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using C1.Win.C1Report;

namespace Infra.KP.Kadry.KPZATR  {
    public partial class OknoDanychWyliczUrlop : Form {
        private OkresyObrachKPCollection okresyobrach;
        /// <summary>
        /// Stays false when the dialog is cancelled, and the other public fields then keep their
        /// defaults.
        /// </summary>
        public bool nacisnietoOK;
        public int rokWybrany;
        public string kodUrlopu;
        public string statusZatrudnienia;
        public bool obliczLimitBiezacy;
        public bool obliczUrlopZalegly;
        /// <summary>
        /// Returns the full text of the selected status, while statusZatrudnienia holds only its
        /// first character.
        /// </summary>
        public string StatusZatrudnienia {
            get { return cmbBoxStatusZatrudnionych.SelectedItem.ToString(); }
        }

        public string KodNazwaUrlopu {
            get { return symbolabsencjiProstySlownik.Text + " - " + symbolabsencjiProstySlownik._Nazwa; }
        }

        private Infra.Bezpieczenstwo.Uprawnienia upr;

        /// <summary>
        /// Created on the first search and reused, so the data set is loaded only once per dialog.
        /// </summary>
        private GarmeTor.CtrlXSlSkPl ctrl_XSlSkPl = null;


        public OknoDanychWyliczUrlop(Uprawnienia upr) {

            InitializeComponent();
            this.upr = upr;
            UstawWartosciPoczatkowe();

            infraFormExtender.ExtendForm();
        }






        /// <summary>
        /// Ustawia wartości początkowe
        /// </summary>
        private void UstawWartosciPoczatkowe() {
            this.SuspendLayout();
            cmbBoxStatusZatrudnionych.Items.Clear();
            cmbBoxStatusZatrudnionych.Items.AddRange(new object[] { StatusUmowyEnum.UmowaoPracę,
                                                                    StatusUmowyEnum.UmowaZlecenie,
                                                                    StatusUmowyEnum.UmowaoDzieło,
                                                                    StatusUmowyEnum.Pracownicytymczasowi});
            // Selecting the first entry keeps SelectedItem non-null for StatusZatrudnienia and the
            // OK handler.
            cmbBoxStatusZatrudnionych.SelectedIndex = 0;
            

            okresyobrach = new OkresyObrachKPCollection(false);
            if (okresyobrach.Count > 0)
            {
                rokNumeric.Minimum = okresyobrach[0].DataOd.Year;
                rokNumeric.Maximum = okresyobrach[okresyobrach.Count - 1].DataDo.Year;
             }

            // The value is set before the range is narrowed; the final range is two years starting
            // at the earlier of the company period's end year and the current year.
            rokNumeric.Value = CntrlXOkresy.okresFirmy.dataDo.Year;
            rokNumeric.Minimum = Math.Min(CntrlXOkresy.okresFirmy.dataDo.Year, DateTime.Today.Year);
            rokNumeric.Maximum = rokNumeric.Minimum + 1;

            //Ustawienie symbolu absencji
            DataSet dsSlSkPl = new DataSet();
            dsSlSkPl = XSlSkPl.DajObszarSlownika("A", dsSlSkPl);
            // The first dictionary entry of type "W" becomes the default symbol; with none, the
            // symbol stays empty.
            for (int i = 0; i < dsSlSkPl.Tables[0].Rows.Count; i++)
            {
                XSlSkPl slowodtlcs = XSlSkPl.DataRow2XSlSkPl(dsSlSkPl.Tables[0].Rows[i]);
                if (slowodtlcs.typSkPl == "W")
                {
                    symbolabsencjiProstySlownik.Text = slowodtlcs.kodSkl;
                    break;
                }
 
            }

            // Wywołanie pomocy dla symboli absencji
            symbolabsencjiProstySlownik.OnSzukajClick += new Szukaj(symbolabsencjiProstySlownik_OnSzukajClick);

            this.ResumeLayout();
        }
        private void symbolabsencjiProstySlownik_OnSzukajClick(object sender, EventArgs args) {
            // The period lookup uses 1 January of the selected year.
            DateTime tdat = new DateTime(Convert.ToInt32(rokNumeric.Value), 1, 1);
            if (ctrl_XSlSkPl == null) {
                ctrl_XSlSkPl = CtrlXSlSkPl.DajUchwyt(upr);
                ctrl_XSlSkPl.WczytanieDanychKPSKLPLDataSet();
            }

            OkresObrachKP o = ctrl_XSlSkPl.OkresyObrachKP.WybierzOkresObrachNaDzien(tdat);
            // Without a matching period the user gets a message and the symbol is left unchanged.
            if (o == null)
            {
                OknaDialogowe.AsteriskSzablon(GarmeTor.XKP.KomunikatyGARMETOR.XKP.XKP037(tdat));
                return;
            }
            // The current value is passed as the starting choice, and the text changes only when
            // the help returns a selection.
            XSlSkPl abs = ctrl_XSlSkPl.WywolaniePomocAbsencje(o.IdOkresO, symbolabsencjiProstySlownik.Wartosc as XSlSkPl, this);
            if (abs != null)
            {
                symbolabsencjiProstySlownik.Text = abs.kodSkl;
            }

        }

        /// <summary>
        /// Po naciśnięcia przycisku OK zostaje ustawiona flaga że zatwierdzono przyciski oraz wybrany rok i kod urlopu
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e) {
            if (InfraFormExtender.Validate(this)) {
                // The spinner holds a whole number, so its string form parses as an int.
                rokWybrany = int.Parse(rokNumeric.Value.ToString());
                kodUrlopu = symbolabsencjiProstySlownik.Text;
                // Only the first character of the status text is passed on.
                statusZatrudnienia = cmbBoxStatusZatrudnionych.SelectedItem.ToString().Substring(0, 1);
                obliczLimitBiezacy = cbLimitBiezacy.Checked;
                obliczUrlopZalegly = cbUrlopZalegly.Checked;
                nacisnietoOK = true;
                Close();
            }
        }
    }

}
