using System;
using Infra.KP.Slowniki;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Kadry.KPPLA_ZASILKI
{
    /// <summary>
    /// Warunki początkowe kartoteki zasiłków (FrmWyborOsobKPPLA): typ umowy i grupa umów, które dostaje FrmPlaZasilki;
    /// listy jak w FrmPlaZasilki (umowa o pracę / cywilnoprawna, podstawowa / dodatkowa), grupa tylko dla umowy o pracę.
    /// </summary>
    public class FrmPlaZasilkiWarPocz : OknoPolKP
    {
        private readonly Uprawnienia upr;
        private readonly ComboBox cmbTypUmowy = new ComboBox();
        private readonly ComboBox cmbGrupaUmow = new ComboBox();

        public FrmPlaZasilkiWarPocz(Uprawnienia upr)
        {
            this.upr = upr;
            Text = "Kartoteka zasiłków - warunki";
            cmbTypUmowy.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTypUmowy.Items.AddRange(new object[] { TypUmowyEnum.UoP, TypUmowyEnum.UZ });
            cmbTypUmowy.SelectedIndex = 0;
            Pole("Typ umowy:", cmbTypUmowy);
            cmbGrupaUmow.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbGrupaUmow.Items.AddRange(new object[] { TypUmowyOPraceEnum.podstawowa, TypUmowyOPraceEnum.dodatkowa });
            cmbGrupaUmow.SelectedIndex = 0;
            Pole("Grupa umów:", cmbGrupaUmow);
            cmbTypUmowy.SelectedIndexChanged += delegate { cmbGrupaUmow.Enabled = TypUmowy == TypUmowyEnum.UoP; };
        }

        /// <summary>Wybrany typ umowy.</summary>
        public TypUmowyEnum TypUmowy
        {
            get { return (TypUmowyEnum)cmbTypUmowy.SelectedItem; }
        }

        /// <summary>Wybrana grupa umów; dla umów innych niż o pracę - dodatkowa, jak ją podaje FrmPlaZasilki.</summary>
        public TypUmowyOPraceEnum GrupaUmow
        {
            get { return TypUmowy == TypUmowyEnum.UoP ? (TypUmowyOPraceEnum)cmbGrupaUmow.SelectedItem : TypUmowyOPraceEnum.dodatkowa; }
        }
    }
}
