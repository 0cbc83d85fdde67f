using System.Windows.Forms;
using Infra.KP.Slowniki;

namespace Infra.KP.ListaPlac.Przelewy
{
    /// <summary>
    /// Zmiana podziału wypłaty osoby między przelew a gotówkę (CntrlListaPlac.ZmienWartosciPrzelewu): wariant 1
    /// całość przelewem, 2 całość gotówką, 3 podana kwota przelewu (od 0 do sumy przelewu i gotówki), reszta gotówką.
    /// </summary>
    public class FrmZmianaSum : OknoPolKP
    {
        private readonly RadioButton rbPrzelew = new RadioButton { Text = "Całość przelewem", AutoSize = true };
        private readonly RadioButton rbGotowka = new RadioButton { Text = "Całość gotówką", AutoSize = true };
        private readonly RadioButton rbKwota = new RadioButton { Text = "Podana kwota przelewu", AutoSize = true, Checked = true };
        private readonly NumericUpDown numKwota = new NumericUpDown { DecimalPlaces = 2, Minimum = 0 };
        private readonly decimal suma;

        public FrmZmianaSum(CntrlListaPlac cntrl, DSKPLpPrzelewy.KPWyplatyPrzelewyRow przelew)
        {
            Text = "Zmiana kwot przelewu i gotówki";
            suma = przelew.Kwota + przelew.KwotaGotowki;
            Pole("Przelew: " + przelew.Kwota.ToString("N2") + ", gotówka: " + przelew.KwotaGotowki.ToString("N2"), rbPrzelew);
            Pole("", rbGotowka);
            Pole("", rbKwota);
            Pole("Kwota przelewu", numKwota);
            numKwota.Maximum = suma;
            numKwota.Value = przelew.Kwota;
            rbKwota.CheckedChanged += (s, e) => numKwota.Enabled = rbKwota.Checked;
        }

        /// <summary>1 - całość przelewem, 2 - całość gotówką, 3 - kwota przelewu.</summary>
        public int Wariant
        {
            get { return rbPrzelew.Checked ? 1 : rbGotowka.Checked ? 2 : 3; }
        }

        /// <summary>Kwota przelewu (wariant 3).</summary>
        public decimal Kwota
        {
            get { return numKwota.Value; }
        }
    }
}
