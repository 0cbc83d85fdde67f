/*
 * Edits one KPSlSklZUS record in place inside an OknoPolKP field form. The constructor fills the
 * combos from the record, using P for an unset status and O for unset obligations, and Zatwierdz
 * writes the fields back into the same object that the Kpslsklzus property exposes. In add mode
 * the date starts from the controller's latest date for the title and status, and the type list is
 * reloaded from the controller whenever status or date changes. In change mode the type list holds
 * only the record's own type, and the status, date and type controls are disabled.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.Standardy;

namespace Infra.KP.Slowniki
{
    /// <summary>
    /// Dopisanie / zmiana składki dopuszczalnej dla tytułu ubezpieczenia ZUS: status ubezpieczonego (P, O), data
    /// zmiany, typ składki (przy dopisaniu z typów, których tytuł jeszcze nie ma) i obowiązek ubezpieczonego
    /// i płatnika (O obowiązkowe, D dobrowolne, N nie podlega). Przy zmianie klucz (status, typ, data) jest stały.
    /// </summary>
    public class SLSklZUSDopisz : OknoPolKP
    {
        private readonly CntrlKPSlSklZUS cntrl;
        private readonly KPSlSklZUS kpslsklzus;
        private readonly TrybPracyDopiszModyfikujEnum tryb;
        private readonly ComboBox cmbStatus = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly DateTimePicker dtpDataZmiany = new DateTimePicker { Format = DateTimePickerFormat.Short };
        private readonly ComboBox cmbTyp = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox cmbObowUbezp = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox cmbObowPlatnik = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };

        public SLSklZUSDopisz(CntrlKPSlSklZUS cntrl, TrybPracyDopiszModyfikujEnum tryb, KPSlSklZUS kpslsklzus)
        {
            this.cntrl = cntrl;
            this.kpslsklzus = kpslsklzus;
            this.tryb = tryb;
            bool dopisanie = tryb == TrybPracyDopiszModyfikujEnum.Dopisz;
            Text = "Składka tytułu ubezpieczenia " + kpslsklzus.kodUbZUS + (dopisanie ? " - dopisanie" : " - zmiana");
            // Items are boxed char values, so SelectedItem is set and read as char; a string such
            // as "P" would not match any item.
            cmbStatus.Items.AddRange(new object[] { 'P', 'O' });
            foreach (ComboBox cmb in new[] { cmbObowUbezp, cmbObowPlatnik })
                cmb.Items.AddRange(new object[] { 'O', 'D', 'N' });
            Pole("Status ubezpieczonego", cmbStatus);
            Pole("Data zmiany", dtpDataZmiany);
            Pole("Typ składki", cmbTyp);
            Pole("Obowiązek ubezpieczonego", cmbObowUbezp);
            Pole("Obowiązek płatnika", cmbObowPlatnik);

            cmbStatus.SelectedItem = kpslsklzus.statusUb ?? 'P';
            cmbObowUbezp.SelectedItem = kpslsklzus.obowUbezp ?? 'O';
            cmbObowPlatnik.SelectedItem = kpslsklzus.obowPlatnik ?? 'O';
            if (dopisanie)
            {
                // Nowa składka zaczyna się od najpóźniejszej daty zapisanej dla tytułu i statusu.
                DateTime data = cntrl.DajMaxDate_Kod_Status(kpslsklzus.kodUbZUS, (char)cmbStatus.SelectedItem);
                // Dates at or below the picker's MinDate would be rejected by the picker, so they
                // are skipped and the picker keeps its initial value.
                if (data > dtpDataZmiany.MinDate)
                    dtpDataZmiany.Value = data;
                cmbStatus.SelectedIndexChanged += (s, e) => WczytajTypy();
                dtpDataZmiany.ValueChanged += (s, e) => WczytajTypy();
                // Called once directly because the handlers were attached after the initial status
                // and date were set.
                WczytajTypy();
            }
            else
            {
                // In change mode dataZmiany must hold a value, because .Value throws on null.
                dtpDataZmiany.Value = kpslsklzus.dataZmiany.Value;
                cmbTyp.Items.Add(kpslsklzus.typSkladki);
                cmbTyp.SelectedIndex = 0;
                cmbStatus.Enabled = dtpDataZmiany.Enabled = cmbTyp.Enabled = false;
            }
        }

        /// <summary>Składka z pól okna (po OK).</summary>
        public KPSlSklZUS Kpslsklzus
        {
            get { return kpslsklzus; }
        }

        /// <summary>Typy składek, których tytuł przy tym statusie i dacie jeszcze nie ma.</summary>
        private void WczytajTypy()
        {
            // Clearing also drops the selection, so any change of status or date forces the type
            // to be picked again, and Zatwierdz rejects an empty choice.
            cmbTyp.Items.Clear();
            DataTable dt = cntrl.DajTypyUb(kpslsklzus.kodUbZUS, (char)cmbStatus.SelectedItem, dtpDataZmiany.Value.Date);
            foreach (DataRow r in dt.Rows)
                cmbTyp.Items.Add(r["TypSkPl"].ToString());
        }

        /// <summary>
        /// Only the type is checked, because the status and obligation combos were preselected in
        /// the constructor.
        /// </summary>
        protected override bool Zatwierdz()
        {
            if (cmbTyp.SelectedItem == null)
            {
                OknaDialogowe.WarningSzablon("Typ składki jest wymagany.");
                return false;
            }
            kpslsklzus.statusUb = (char)cmbStatus.SelectedItem;
            // The date is stored without its time part, matching the date passed to DajTypyUb.
            kpslsklzus.dataZmiany = dtpDataZmiany.Value.Date;
            kpslsklzus.typSkladki = cmbTyp.SelectedItem.ToString();
            kpslsklzus.obowUbezp = (char)cmbObowUbezp.SelectedItem;
            kpslsklzus.obowPlatnik = (char)cmbObowPlatnik.SelectedItem;
            return true;
        }
    }
}
