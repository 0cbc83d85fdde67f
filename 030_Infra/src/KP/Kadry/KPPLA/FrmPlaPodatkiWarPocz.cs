using System;
using Infra.KP.Slowniki;
using System.Windows.Forms;

namespace Infra.KP.Kadry.KPPLA
{
    /// <summary>
    /// Warunki kartoteki podatkowej (FrmWyborOsobKPPLA): rok podatkowy i źródło przychodów, jak je czyta
    /// KPPodatki.DajWszystko: "W" wszystkie, "P" umowy o pracę (rejestr list płac P), "C" umowy cywilnoprawne.
    /// </summary>
    public class FrmPlaPodatkiWarPocz : OknoPolKP
    {
        private static readonly string[] Zrodla = { "W", "P", "C" };
        private readonly NumericUpDown nudRok = new NumericUpDown { Minimum = 1990, Maximum = 2999, Width = 70, Value = DateTime.Today.Year };
        private readonly ComboBox cmbZrodlo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };

        public FrmPlaPodatkiWarPocz()
        {
            Text = "Kartoteka podatkowa - warunki";

            cmbZrodlo.Items.AddRange(new object[] { "Wszystkie", "Umowy o pracę", "Umowy cywilnoprawne" });
            cmbZrodlo.SelectedIndex = 0;
            Pole("Rok podatkowy:", nudRok);
            Pole("Źródło przychodów:", cmbZrodlo);
        }

        public int RokPodatkowy
        {
            get { return (int)nudRok.Value; }
            set { nudRok.Value = value; }
        }

        public string ZrodloPrzychodow
        {
            get { return Zrodla[cmbZrodlo.SelectedIndex]; }
            set { cmbZrodlo.SelectedIndex = Math.Max(0, Array.IndexOf(Zrodla, value)); }
        }
    }
}
