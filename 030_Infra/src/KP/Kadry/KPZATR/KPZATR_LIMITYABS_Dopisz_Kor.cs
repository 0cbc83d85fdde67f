/*
 * Dialog built from labelled fields for one correction entry of a person's yearly absence limit:
 * kind, date, days, hours and description. The fields start at the first kind and 1 January of the
 * year. Setting DaneWprowadzone after construction, before the dialog is shown, fills the fields
 * from an existing entry. Zatwierdz rejects a date outside the year; otherwise it writes all
 * values back into that entry, or into a new one, and marks it as an operator entry.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.KP.Dziedzinowa;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Slowniki;

namespace Infra.KP.Kadry.KPZATR
{
    /// <summary>
    /// Korekta rocznego limitu absencji osoby (CtrlKPZATR_LIMITYABS: składniki nie-urlopowe przy dopisaniu, zapisy
    /// "BO roku", "ekwiwalent" i "inne" przy zmianie): rodzaj zapisu, data, dni, godziny i opis. Po OK zapis jest w
    /// DaneWprowadzone (zapis operatora); zapisuje go wywołujący.
    /// </summary>
    public class KPZATR_LIMITYABS_Dopisz_Kor : OknoPolKP
    {
        private readonly Uprawnienia upr;
        private readonly int nrEwid;
        private readonly string kodSkl;
        private readonly int rok;
        private readonly TypUmowyOPraceEnum grupa;
        private KPLimityAbsPrac dane;

        private readonly ComboBox cbxRodzaj = new ComboBox();
        private readonly DateTimePicker dtpData = new DateTimePicker();
        private readonly NumericUpDown nudDni = new NumericUpDown();
        private readonly NumericUpDown nudGodz = new NumericUpDown();
        private readonly TextBox txtOpis = new TextBox();

        /// <summary>
        /// The combo box is filled in this array's order, so SelectedIndex points straight into it
        /// when mapping back to a symbol.
        /// </summary>
        private static readonly TypZmianyLimityAbsencji[] rodzaje =
            { TypZmianyLimityAbsencji.BOroku, TypZmianyLimityAbsencji.Ekwiwalent, TypZmianyLimityAbsencji.Inne };

        public KPZATR_LIMITYABS_Dopisz_Kor(Uprawnienia upr, int nrEwid, string kodSkl, int rok, TypUmowyOPraceEnum grupa)
        {
            this.upr = upr;
            this.nrEwid = nrEwid;
            this.kodSkl = kodSkl;
            this.rok = rok;
            this.grupa = grupa;

            Text = "Korekta limitu absencji " + kodSkl + " na rok " + rok;
            ShowInTaskbar = false;

            cbxRodzaj.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (TypZmianyLimityAbsencji r in rodzaje)
                cbxRodzaj.Items.Add(r.Opis);
            cbxRodzaj.SelectedIndex = 0;
            dtpData.Format = DateTimePickerFormat.Short;
            // The default date falls inside the year, so the year check passes if the user does
            // not change it.
            dtpData.Value = new DateTime(rok, 1, 1);
            nudDni.DecimalPlaces = 2;
            // Negative values are allowed because a correction can lower the limit. Days go down
            // to -9999 and hours to -99999, both with two decimals.
            nudDni.Minimum = -9999;
            nudDni.Maximum = 9999;
            nudGodz.DecimalPlaces = 2;
            nudGodz.Minimum = -99999;
            nudGodz.Maximum = 99999;
            txtOpis.MaxLength = 60;

            Pole("Rodzaj zapisu", cbxRodzaj);
            Pole("Data", dtpData);
            Pole("Dni", nudDni);
            Pole("Godziny", nudGodz);
            Pole("Opis", txtOpis);
        }

        /// <summary>Zapis limitu: podany przed otwarciem okna jest poprawiany, bez niego po OK powstaje nowy.</summary>
        public KPLimityAbsPrac DaneWprowadzone
        {
            get { return dane; }
            set
            {
                dane = value;
                if (dane == null)
                    return;
                // An entry whose akcja3 matches none of the three symbols gets index -1 and is
                // shown as the last kind, Inne.
                int i = Array.FindIndex(rodzaje, r => r.Symbol == dane.akcja3);
                cbxRodzaj.SelectedIndex = i < 0 ? rodzaje.Length - 1 : i;
                // DateTimePicker does not accept dates before 1753, so such dates leave the
                // default 1 January in place.
                if (dane.dataUprawn.Year > 1753)
                    dtpData.Value = dane.dataUprawn;
                // NumericUpDown throws if the value is outside its range, so an entry over ±9999
                // days or ±99999 hours fails here.
                nudDni.Value = dane.limitDni;
                nudGodz.Value = dane.limitGodz;
                txtOpis.Text = dane.opis;
            }
        }

        protected override bool Zatwierdz()
        {
            if (dtpData.Value.Year != rok)
            {
                MessageBox.Show(this, "Data zapisu musi należeć do roku " + rok + ".", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // A new entry is keyed by person, year, contract type, group, component and the chosen
            // date.
            if (dane == null)
                dane = new KPLimityAbsPrac(nrEwid, rok, TypUmowy.UmowaOPrace.Symbol, (char)grupa, kodSkl, dtpData.Value.Date, 0);
            // Values are written only after validation succeeds. For an existing entry, the
            // caller's object is changed in place.
            dane.akcja3 = rodzaje[cbxRodzaj.SelectedIndex].Symbol;
            dane.dataUprawn = dtpData.Value.Date;
            dane.limitDni = nudDni.Value;
            dane.limitGodz = nudGodz.Value;
            dane.opis = txtOpis.Text;
            dane.zapisOperatora = true;
            dane.oper = upr.Login;
            return true;
        }
    }
}
