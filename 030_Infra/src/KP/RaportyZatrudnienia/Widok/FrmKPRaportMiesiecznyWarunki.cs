/*
 * Collects the conditions for a monthly employment movement report and asks the controller to show
 * it. On load the controller supplies the starting conditions object and the allowed contract
 * types and statuses; the two combo boxes are bound to that object through bdsWarunki, while the
 * date edit and radio buttons write into it from their handlers. Printing first validates the
 * form, then reuses the cached movement rows and status counts unless the controller reports that
 * the relevant conditions changed since the last print. Choosing a contract type reloads the
 * allowed statuses and selects the first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Infra.KP.RaportyZatrudnienia.Logika;
using Infra.KP.RaportyZatrudnienia.Model;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using Infra.Formy;


namespace Infra.KP.RaportyZatrudnienia.Widok
    {
    using XOkresy = Infra.GarmeTor.XOkresy;
    public partial class FrmKPRaportMiesiecznyWarunki : Form
        {
        private Uprawnienia upr;

        CntrlRaportyZatrudnienia cntrl;
        RaportMiesiecznyWarunki warunki;

        /// <summary>
        /// Conditions used at the last print, compared with warunki to decide whether cached data
        /// can be reused; on the first print the null caches force generation regardless of these
        /// values.
        /// </summary>
        TypUmowyEnum poprzedniRodzajZatrudnienia = TypUmowyEnum.Nieokreslony;
        XOkresy okres;
        RuchZatrudnienia[] ruch;

        /// <summary>
        /// Counts per contract status taken from statistics, cached between prints like ruch.
        /// </summary>
        Dictionary<StatusUmowyEnum,int> stanZatrudnienia;

        Int32 poprzedniRok;
        Int32 poprzedniMiesiac;
        StatusUmowyEnum poprzedniStatusOsob;

        public FrmKPRaportMiesiecznyWarunki(CntrlRaportyZatrudnienia cntrl, Uprawnienia upr, XOkresy okres)
            {
            InitializeComponent();
            this.ifeExtend.ExtendForm();

            this.upr = upr;
            this.cntrl = cntrl;
            this.okres = okres;
            }

        private void FrmKPRaportMiesiecznyWarunki_Load(object sender, EventArgs e)
            {
            cntrl.DajDanePoczatkowe(out warunki, out TypUmowyEnum[] typyUmowy, out StatusUmowyEnum[] statusyUmowy);

            // Both lists are filled before the data source is set, so the bound SelectedItem
            // values can match existing items.
            UstawDopuszczalneTypyUmowy(typyUmowy);
            UstawDopuczalneStatusyUmow(statusyUmowy);

            this.bdsWarunki.DataSource = warunki;

            // Day 1 of the month is used; setting Value raises ValueChanged, which writes the same
            // year and month back.
            this.ideMiesiacRok.Value = new DateTime(warunki.Rok, warunki.Miesiac, 1);

            // Setting Checked raises the CheckedChanged handlers, which write the same choices
            // back into warunki.
            UstawRadioButtony();
            }

        private void UstawDopuszczalneTypyUmowy(TypUmowyEnum[] typyUmowy)
            {
            this.cmbRodzajZatrudnienia.Items.Clear();
            foreach (TypUmowyEnum to in typyUmowy)
                this.cmbRodzajZatrudnienia.Items.Add(to);
            }


        private void UstawDopuczalneStatusyUmow(StatusUmowyEnum[] statusy)
            {
            this.cmbStatusOsob.Items.Clear();
            foreach (StatusUmowyEnum st in statusy)
                this.cmbStatusOsob.Items.Add(st);

            // Clears text left over from the previous status list.
            this.cmbStatusOsob.ResetText();

            // The status choice is disabled when there is at most one status to pick.
            if (this.cmbStatusOsob.Items.Count > 1)
                this.cmbStatusOsob.Enabled = true;
            else
                this.cmbStatusOsob.Enabled = false;
            }

        private void UstawRadioButtony()
            {
            if (warunki.WariantRaportu == WariantRaportuEnum.Zbiorczy)
                rbWariantZbiorczy.Checked = true;
            else
                rbWartiantIndywidualny.Checked = true;

            if (warunki.ZakresZamian == ZakresZmianEnum.TylkoZmianyOsobWEwidencjiZatrudnionych)
                rbZakresTylkoZmianyOsob.Checked = true;
            else
                rbZakresWszystkieZmiany.Checked = true;
            }


        private void PokazWydruk()
            {
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // Movement data depends on year, month and contract type; the statistics below depend
            // on year, month and status. Range of changes and report variant are in neither check,
            // so changing only those reuses both caches.
            if ((ruch == null) || !cntrl.CzyWarunkiZgodne(poprzedniRok, poprzedniMiesiac, poprzedniRodzajZatrudnienia, warunki))
                ruch = cntrl.GenerujDaneWydruku(warunki);

            if ((stanZatrudnienia == null) || !cntrl.CzyWarunkiStatystykZgodne(poprzedniRok, poprzedniMiesiac, poprzedniStatusOsob, warunki))
                stanZatrudnienia = cntrl.DajStanNaDzienZeStatystyk(warunki);

            // Recorded after both checks so the next print compares against the conditions
            // actually used now.
            poprzedniRok = warunki.Rok;
            poprzedniMiesiac = warunki.Miesiac;
            poprzedniRodzajZatrudnienia = warunki.RodzajZatrudnienia;
            poprzedniStatusOsob = warunki.StatusOsob;

            Cursor.Current = System.Windows.Forms.Cursors.Default;

            this.cntrl.PokazRaportMiesieczny(this.ruch, this.warunki, stanZatrudnienia, this);
            }

        private void btnDrukuj_Click(object sender, EventArgs e)
            {
            // Runs the form's validations, including the period check on the date edit; nothing is
            // printed if any fails.
            if (InfraFormExtender.Validate(this))
                {
                this.PokazWydruk();
                }
            }

        private void btnZamknij_Click(object sender, EventArgs e)
            {
            this.Close();
            }

        private void cmbRodzajZatrudnienia_Format(object sender, ListControlConvertEventArgs e)
            {
            TypUmowyEnum to = (TypUmowyEnum)e.ListItem;
            e.Value = RaportMiesiecznyWarunki.DajOpisSlowny(to);
            }

        private void cmbRodzajZatrudnienia_SelectedValueChanged(object sender, EventArgs e)
            {
            // Binding is suspended while the status list is replaced, so the cleared combo pushes
            // nothing into warunki; resuming shows the status set below. The controller must
            // return at least one status, or statusy[0] throws.
            bdsWarunki.SuspendBinding();

            TypUmowyEnum to = (TypUmowyEnum)this.cmbRodzajZatrudnienia.SelectedItem;
            StatusUmowyEnum[] statusy = this.cntrl.DajDopuszczalneStatusy(to);
            UstawDopuczalneStatusyUmow(statusy);
            this.warunki.StatusOsob = statusy[0];

            bdsWarunki.ResumeBinding();
            }

        private void cmbStatusOsob_Format(object sender, ListControlConvertEventArgs e)
            {
            StatusUmowyEnum stat = (StatusUmowyEnum)e.ListItem;
            e.Value = RaportMiesiecznyWarunki.DajOpisSlowny(stat);
            }

        private void rbZakresZmiany_CheckedChanged(object sender, EventArgs e)
            {
            // Both buttons share this handler and it fires for the one unchecked as well; reading
            // the current state gives the same result either way.
            if (rbZakresTylkoZmianyOsob.Checked)
                this.warunki.ZakresZamian = ZakresZmianEnum.TylkoZmianyOsobWEwidencjiZatrudnionych;
            else
                this.warunki.ZakresZamian = ZakresZmianEnum.WszystkieZmianyUmow;
            }

        private void rbWariant_CheckedChanged(object sender, EventArgs e)
            {
            if (rbWariantZbiorczy.Checked)
                this.warunki.WariantRaportu = WariantRaportuEnum.Zbiorczy;
            else
                this.warunki.WariantRaportu = WariantRaportuEnum.Imienny;
            }

        private void ideMiesiacRok_ValueChanged(object sender, EventArgs e)
            {
            // An emptied field leaves the previous year and month in warunki; the required flag
            // lets validation reject it.
            if (!this.ideMiesiacRok.ValueIsDbNull)
                {
                DateTime dt = this.ideMiesiacRok.Value;
                this.warunki.Rok = dt.Year;
                this.warunki.Miesiac = dt.Month;
                }
            }

        private void ideMiesiacRok__CustomValidation(object sender, CustomValidationEventArgs e)
            {
            if (!this.ideMiesiacRok.ValueIsDbNull)
                {
                // Compares day 1 of the chosen month, so if dataOd falls mid-month, that month
                // itself is rejected.
                if (this.ideMiesiacRok.Value < this.okres.dataOd || this.ideMiesiacRok.Value > this.okres.dataDo)
                    {
                    e.CriticalError = true;
                    e.ErrorMessage = String.Format("Wybrana data musi mieścić się w bieżącym okresie obrachunkowym (od {0}/{1} do {2}/{3})", this.okres.dataOd.Month, this.okres.dataOd.Year, this.okres.dataDo.Month, this.okres.dataDo.Year);
                    }
                }
            }

        }

    }
