/*
 * Records one absence period to be subtracted from a person's length of service, using the field
 * layout of OknoPolKP. The constructor fills a service-kind combo from KPStazNaglowki and places
 * each control with Pole. Zatwierdz checks the entries and writes a KPAbsencStaz at once,
 * returning true only when that write succeeded.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.KP.Dziedzinowa;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKPSlowniki;
using Infra.KP.Slowniki;

namespace Infra.KP.Kadry.KPZATR
{
    /// <summary>
    /// Dopisanie okresu absencji osoby odliczanego od stażu (FrmKPZATR_STAZ, zakładka okresów nieciągłości stażu):
    /// rodzaj stażu, umowa podstawowa/dodatkowa, kod absencji, okres od - do i czy odliczać. Zapis KPAbsencStaz z
    /// wymiarem okresu (lata, miesiące, dni) powstaje po OK.
    /// </summary>
    public class FrmKPZATR_STAZ_ABSENC_DM : OknoPolKP
    {
        private readonly Uprawnienia upr;
        private readonly int nrEwid;
        private readonly ComboBox cbxRodzStazu = new ComboBox();
        private readonly ComboBox cbxPodstDodat = new ComboBox();
        private readonly TextBox txtKodAbsencji = new TextBox();
        private readonly DateTimePicker dtpOd = new DateTimePicker();
        private readonly DateTimePicker dtpDo = new DateTimePicker();
        private readonly CheckBox chkOdlicz = new CheckBox();

        public FrmKPZATR_STAZ_ABSENC_DM(Uprawnienia upr, int nrEwid)
        {
            this.upr = upr;
            this.nrEwid = nrEwid;
            Text = "Okres absencji odliczany od stażu";
            ShowInTaskbar = false;

            // The combo is bound to a fresh table of service kinds. It shows NazwaSkr, and its
            // SelectedValue is the RodzStazu column.
            DataSet ds = new DataSet();
            KPStazNaglowki.DajWszystko(ds, "KPStazNaglowki");
            cbxRodzStazu.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxRodzStazu.DataSource = ds.Tables["KPStazNaglowki"];
            cbxRodzStazu.DisplayMember = "NazwaSkr";
            cbxRodzStazu.ValueMember = "RodzStazu";
            cbxPodstDodat.DropDownStyle = ComboBoxStyle.DropDownList;
            // Only the first character of the chosen text, P or D, is saved.
            cbxPodstDodat.Items.AddRange(new object[] { "P - podstawowa", "D - dodatkowa" });
            cbxPodstDodat.SelectedIndex = 0;
            txtKodAbsencji.MaxLength = 10;
            dtpOd.Format = DateTimePickerFormat.Short;
            dtpDo.Format = DateTimePickerFormat.Short;
            chkOdlicz.Text = "Odliczać od stażu";
            // The defaults are the first contract group (P) and deduction switched on.
            chkOdlicz.Checked = true;

            Pole("Rodzaj stażu", cbxRodzStazu);
            Pole("Umowa", cbxPodstDodat);
            Pole("Kod absencji", txtKodAbsencji);
            Pole("Od dnia", dtpOd);
            Pole("Do dnia", dtpDo);
            Pole("", chkOdlicz);
        }

        protected override bool Zatwierdz()
        {
            // A blank or spaces-only code counts as missing. An empty service-kind table leaves
            // SelectedValue null.
            if (cbxRodzStazu.SelectedValue == null || txtKodAbsencji.Text.Trim() == "")
            {
                MessageBox.Show(this, "Rodzaj stażu i kod absencji są wymagane.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // Only the dates are compared, so a one-day period with equal start and end is
            // accepted.
            if (dtpDo.Value.Date < dtpOd.Value.Date)
            {
                MessageBox.Show(this, "Data końca okresu nie może być wcześniejsza od daty początku.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            try
            {
                // The contract type is always the employment-contract symbol. The deduction flag
                // is stored as 'T' or 'N', and the period length as the text of a WymiarCzasuLMD
                // built from both dates. Dopisz writes the record, and any exception goes to the
                // standard adding-failed dialog.
                new KPAbsencStaz(Convert.ToInt32(cbxRodzStazu.SelectedValue), nrEwid, cbxPodstDodat.Text[0], txtKodAbsencji.Text.Trim(),
                    dtpOd.Value.Date, dtpDo.Value.Date, chkOdlicz.Checked ? 'T' : 'N', TypUmowy.UmowaOPrace.Symbol, null,
                    new WymiarCzasuLMD(dtpOd.Value.Date, dtpDo.Value.Date).ToString(), upr.Login, DateTime.Now).Dopisz();
                return true;
            }
            catch (Exception ex)
            {
                Standardy.OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                return false;
            }
        }
    }
}
