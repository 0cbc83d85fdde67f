/*
 * Collects the conditions for the internal monthly movement report and prints it. Load fills the
 * combos and the shared warunki object from the controller. The combos and the date field write
 * into warunki as they change, while the two radio groups are copied into it only at print time.
 * Printing validates the form, regenerates the movement data only when needed and hands it to the
 * controller to show. The month must fall within the accounting period passed in.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.RaportyZatrudnienia.Logika;
using Infra.KP.RaportyZatrudnienia.Model;

namespace Infra.KP.RaportyZatrudnienia.Widok
{
    using XOkresy = Infra.GarmeTor.XOkresy;

    /// <summary>
    /// Warunki raportu wewnętrznego ruchu zatrudnienia w miesiącu (przeniesienia między komórkami):
    /// miesiąc, grupa umów, status osób, wariant (zbiorczy / imienny) i poziom sum (ogółem / wg
    /// komórek). Nie było go w pierwszym commicie; napisany z wywołań
    /// CntrlRaportyZatrudnieniaWewnetrzne, po oknie raportu miesięcznego FrmKPRaportMiesiecznyWarunki.
    /// </summary>
    public class FrmKPWewRaportMiesiecznyWarunki : Form
    {
        private Uprawnienia upr;
        private CntrlRaportyZatrudnieniaWewnetrzne cntrl;
        private WewRaportMiesiecznyWarunki warunki;
        private XOkresy okres;
        /// <summary>
        /// Movement data from the last print, reused while the controller accepts the stored year,
        /// month and contract group against the current conditions.
        /// </summary>
        private WewRuchZatrudnienia[] ruch;
        private int poprzedniRok;
        private int poprzedniMiesiac;
        private TypUmowyOPraceEnum poprzedniaGrupaUmow;

        private InfraDateEdit ideMiesiacRok;
        private ComboBox cmbGrupaUmow;
        private ComboBox cmbStatusOsob;
        private RadioButton rbWariantZbiorczy;
        private RadioButton rbWariantImienny;
        private RadioButton rbSumyOgolem;
        private RadioButton rbSumyWgKomorek;
        private Button btnDrukuj;
        private Button btnZamknij;

        public FrmKPWewRaportMiesiecznyWarunki(CntrlRaportyZatrudnieniaWewnetrzne cntrl, Uprawnienia upr, XOkresy okres)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            this.okres = okres;
            InitializeComponent();
        }

        /// <summary>
        /// The combo handlers assume warunki exists. Items are added only in Load, after warunki is
        /// filled, so SelectedIndexChanged cannot fire earlier. The date field may be empty
        /// (EmptyAsNull), a case the handlers below skip.
        /// </summary>
        private void InitializeComponent()
        {
            Text = "Raport wewnętrzny ruchu zatrudnienia w miesiącu";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(430, 250);

            ideMiesiacRok = new InfraDateEdit { Name = "ideMiesiacRok", _NazwaPola = "Miesiąc / rok raportu", _Wymagane = true, CustomFormat = "MM\\/yyyy",
                FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat, EmptyAsNull = true, Location = new Point(150, 15), Size = new Size(220, 20) };
            ideMiesiacRok.ValueChanged += ideMiesiacRok_ValueChanged;
            ideMiesiacRok._CustomValidation += ideMiesiacRok__CustomValidation;
            cmbGrupaUmow = new ComboBox { Name = "cmbGrupaUmow", DropDownStyle = ComboBoxStyle.DropDownList, FormattingEnabled = true, Location = new Point(150, 45), Size = new Size(220, 21) };
            cmbGrupaUmow.Format += (s, e) => e.Value = OpisGrupyUmow((TypUmowyOPraceEnum)e.ListItem);
            cmbGrupaUmow.SelectedIndexChanged += (s, e) => warunki.GrupaUmow = (TypUmowyOPraceEnum)cmbGrupaUmow.SelectedItem;
            cmbStatusOsob = new ComboBox { Name = "cmbStatusOsob", DropDownStyle = ComboBoxStyle.DropDownList, FormattingEnabled = true, Location = new Point(150, 75), Size = new Size(220, 21) };
            cmbStatusOsob.SelectedIndexChanged += (s, e) => warunki.StatusOsob = (StatusUmowyEnum)cmbStatusOsob.SelectedItem;

            GroupBox grbWariant = new GroupBox { Text = "Wariant", Location = new Point(12, 105), Size = new Size(180, 70) };
            rbWariantZbiorczy = new RadioButton { Text = "Zbiorczy", Location = new Point(10, 18), AutoSize = true, Checked = true };
            rbWariantImienny = new RadioButton { Name = "rbWariantImienny", Text = "Imienny", Location = new Point(10, 42), AutoSize = true };
            grbWariant.Controls.AddRange(new Control[] { rbWariantZbiorczy, rbWariantImienny });
            GroupBox grbSumy = new GroupBox { Text = "Poziom sum", Location = new Point(205, 105), Size = new Size(212, 70) };
            rbSumyOgolem = new RadioButton { Text = "Ogółem", Location = new Point(10, 18), AutoSize = true, Checked = true };
            rbSumyWgKomorek = new RadioButton { Text = "Wg komórek organizacyjnych", Location = new Point(10, 42), AutoSize = true };
            grbSumy.Controls.AddRange(new Control[] { rbSumyOgolem, rbSumyWgKomorek });

            btnDrukuj = new Button { Name = "btnDrukuj", Text = "Drukuj", Location = new Point(244, 210), Size = new Size(80, 25) };
            btnDrukuj.Click += btnDrukuj_Click;
            btnZamknij = new Button { Text = "Zamknij", Location = new Point(335, 210), Size = new Size(80, 25), DialogResult = DialogResult.Cancel };
            btnZamknij.Click += (s, e) => Close();
            CancelButton = btnZamknij;

            Controls.AddRange(new Control[] {
                new Label { Text = "Miesiąc / rok:", Location = new Point(12, 18), AutoSize = true }, ideMiesiacRok,
                new Label { Text = "Grupa umów:", Location = new Point(12, 48), AutoSize = true }, cmbGrupaUmow,
                new Label { Text = "Status osób:", Location = new Point(12, 78), AutoSize = true }, cmbStatusOsob,
                grbWariant, grbSumy, btnDrukuj, btnZamknij });
            Load += FrmKPWewRaportMiesiecznyWarunki_Load;
        }

        private void FrmKPWewRaportMiesiecznyWarunki_Load(object sender, EventArgs e)
        {
            // The controller supplies the starting conditions and the allowed groups and statuses.
            // Items are added before any selection so the saved values can be found in the lists.
            cntrl.DajDanePoczatkowe(out warunki, out TypUmowyOPraceEnum[] grupyUmow, out StatusUmowyEnum[] statusy);
            foreach (TypUmowyOPraceEnum g in grupyUmow)
                cmbGrupaUmow.Items.Add(g);
            foreach (StatusUmowyEnum st in statusy)
                cmbStatusOsob.Items.Add(st);
            // Ustawienie pozycji zapisuje ją w warunkach (SelectedIndexChanged), więc kolejność jest ta sama.
            TypUmowyOPraceEnum grupa = warunki.GrupaUmow;
            StatusUmowyEnum status = warunki.StatusOsob;
            cmbGrupaUmow.SelectedItem = grupa;
            cmbStatusOsob.SelectedItem = status;
            ideMiesiacRok.Value = new DateTime(warunki.Rok, warunki.Miesiac, 1);
        }

        /// <summary>
        /// Falls back when DajOpisSlowny returns empty text: UmowyOPrace shows as "Umowy o pracę"
        /// and every other group as "Wszystkie".
        /// </summary>
        private static string OpisGrupyUmow(TypUmowyOPraceEnum grupa)
        {
            string opis = WewRaportMiesiecznyWarunki.DajOpisSlowny(grupa);
            if (opis.Length > 0)
                return opis;
            return grupa == TypUmowyOPraceEnum.UmowyOPrace ? "Umowy o pracę" : "Wszystkie";
        }

        private void UstawWariantISumy()
        {
            // Anything other than Zbiorczy checked means the name-list variant, and the same holds
            // for the sum level.
            warunki.WariantRaportu = rbWariantZbiorczy.Checked ? WariantRaportuEnum.ZbiorczyNajwazniejsze : WariantRaportuEnum.ImienniNajwazniejsze;
            warunki.PoziomySum = rbSumyOgolem.Checked ? PoziomSumEnum.Ogolem : PoziomSumEnum.WgKomorek;
        }

        private void PokazWydruk()
        {
            Cursor.Current = Cursors.WaitCursor;
            UstawWariantISumy();
            // The first print, or a mismatch reported by CzyWarunkiZgodne, regenerates ruch. For
            // example, printing again with only the sum level changed passes the same year, month
            // and group, so the earlier array is reused if the controller agrees. The previous
            // values are stored afterwards in both cases.
            if (ruch == null || !cntrl.CzyWarunkiZgodne(poprzedniRok, poprzedniMiesiac, poprzedniaGrupaUmow, warunki))
                ruch = cntrl.GenerujDaneWydruku(warunki);
            poprzedniRok = warunki.Rok;
            poprzedniMiesiac = warunki.Miesiac;
            poprzedniaGrupaUmow = warunki.GrupaUmow;
            Cursor.Current = Cursors.Default;
            cntrl.PokazRaportMiesieczny(ruch, warunki, this);
        }

        private void btnDrukuj_Click(object sender, EventArgs e)
        {
            if (InfraFormExtender.Validate(this))
                PokazWydruk();
        }

        private void ideMiesiacRok_ValueChanged(object sender, EventArgs e)
        {
            // Ignores changes made before Load fills warunki, and an emptied field, so the last
            // year and month are kept.
            if (warunki != null && !ideMiesiacRok.ValueIsDbNull)
            {
                warunki.Rok = ideMiesiacRok.Value.Year;
                warunki.Miesiac = ideMiesiacRok.Value.Month;
            }
        }

        private void ideMiesiacRok__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // Compares the whole chosen date with okres.dataOd and okres.dataDo. An empty value
            // passes here and is left to the required-field check.
            if (!ideMiesiacRok.ValueIsDbNull && (ideMiesiacRok.Value < okres.dataOd || ideMiesiacRok.Value > okres.dataDo))
            {
                e.CriticalError = true;
                e.ErrorMessage = String.Format("Wybrana data musi mieścić się w bieżącym okresie obrachunkowym (od {0}/{1} do {2}/{3})", okres.dataOd.Month, okres.dataOd.Year, okres.dataDo.Month, okres.dataDo.Year);
            }
        }
    }
}
