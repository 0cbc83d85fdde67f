using System;
using Infra.KP.Slowniki;
using System.Windows.Forms;

namespace Infra.KP.Kadry.KPPLA_ZASILKI
{
    /// <summary>
    /// Parametry zbiorowego wyrównania miesięcznego zasiłku do minimalnego
    /// (CntrlKPPla.KPPLA_ZASILKI_AkcjeZbiorowe_MinimalnyZASILEKMc): miesiąc rozliczenia zasiłków, składnik wyrównania
    /// (z powiązanych typu 02, ds.XSlSkPlPowiazaniaWykazPowiazanych), kwota miesięcznego minimum i czy wyrównanie jest bez podatku.
    /// </summary>
    public class FrmPlaZasilkiMinimalnyParam : OknoPolKP
    {
        private readonly DSZasilekMinimalny ds;
        private readonly Infra.Formy.MiesiacRok mcRok;
        private readonly ComboBox cmbWyrownanie = new ComboBox();
        private readonly NumericUpDown numKwotaLimitu = new NumericUpDown();
        private readonly CheckBox chkBezPodatku = new CheckBox();
        private readonly ErrorProvider erp = new ErrorProvider();

        public FrmPlaZasilkiMinimalnyParam(IWin32Window rodzic, Infra.Bezpieczenstwo.Uprawnienia upr, KPPLA.CntrlKPPla cntrl, DSZasilekMinimalny ds, Infra.Formy.MiesiacRok mcRok)
        {
            this.ds = ds;
            this.mcRok = mcRok;
            Text = "Wyrównanie miesięcznego zasiłku do minimalnego";
            Pole("Miesiąc rozliczenia:", mcRok);
            cmbWyrownanie.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbWyrownanie.DataSource = ds.XSlSkPlPowiazaniaWykazPowiazanych;
            cmbWyrownanie.ValueMember = ds.XSlSkPlPowiazaniaWykazPowiazanych.KodSkladnikaPowiazanegoColumn.ColumnName;
            cmbWyrownanie.DisplayMember = ds.XSlSkPlPowiazaniaWykazPowiazanych.NazwaSklPowColumn.ColumnName;
            Pole("Składnik wyrównania:", cmbWyrownanie);
            numKwotaLimitu.DecimalPlaces = 2;
            numKwotaLimitu.Maximum = 999999999m;
            numKwotaLimitu.ThousandsSeparator = true;
            Pole("Kwota minimalna (miesięcznie):", numKwotaLimitu);

            chkBezPodatku.Text = "Wyrównanie bez podatku";
            chkBezPodatku.AutoSize = true;
            Pole("", chkBezPodatku);
        }

        protected override bool Zatwierdz()
        {
            // Bez składnika wyrównania i bez kwoty minimum nie ma czego liczyć.
            erp.SetError(cmbWyrownanie, cmbWyrownanie.SelectedValue == null ? "Wybierz składnik wyrównania." : "");
            erp.SetError(numKwotaLimitu, numKwotaLimitu.Value <= 0 ? "Podaj kwotę minimalną." : "");
            return cmbWyrownanie.SelectedValue != null && numKwotaLimitu.Value > 0;
        }

        /// <summary>Miesiąc i rok rozliczenia zasiłków.</summary>
        public Infra.Formy.MiesiacRok McRok { get { return mcRok; } }

        /// <summary>Składnik wyrównania (powiązany z zasiłkami typem 02).</summary>
        public Infra.GarmeTor.XSlSkPl Wyrownanie
        {
            get { return cmbWyrownanie.SelectedValue == null ? null : Infra.GarmeTor.XSlSkPl.DajObiekt(cmbWyrownanie.SelectedValue.ToString()); }
        }

        /// <summary>Miesięczna kwota minimalnego zasiłku.</summary>
        public decimal KwotaLimitu { get { return numKwotaLimitu.Value; } }

        /// <summary>Wyrównanie wypłacane bez podatku.</summary>
        public bool BezPodatku { get { return chkBezPodatku.Checked; } }
    }
}
