using System;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Kadry.KPPLA_ZASILKI
{
    /// <summary>
    /// Warunki początkowe kartoteki zasiłków (FrmWyborOsobKPPLA): typ umowy i grupa umów, które dostaje FrmPlaZasilki;
    /// listy jak w FrmPlaZasilki (umowa o pracę / cywilnoprawna, podstawowa / dodatkowa), grupa tylko dla umowy o pracę.
    /// </summary>
    public class FrmPlaZasilkiWarPocz : Form
    {
        private readonly Uprawnienia upr;
        private readonly ComboBox cmbTypUmowy = new ComboBox();
        private readonly ComboBox cmbGrupaUmow = new ComboBox();

        public FrmPlaZasilkiWarPocz(Uprawnienia upr)
        {
            this.upr = upr;
            Text = "Kartoteka zasiłków - warunki";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(330, 110);

            Dodaj(new Label { Text = "Typ umowy:", AutoSize = true }, 12, 15);
            cmbTypUmowy.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTypUmowy.Width = 190;
            cmbTypUmowy.Items.AddRange(new object[] { TypUmowyEnum.UoP, TypUmowyEnum.UZ });
            cmbTypUmowy.SelectedIndex = 0;
            Dodaj(cmbTypUmowy, 125, 12);

            Dodaj(new Label { Text = "Grupa umów:", AutoSize = true }, 12, 45);
            cmbGrupaUmow.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbGrupaUmow.Width = 190;
            cmbGrupaUmow.Items.AddRange(new object[] { TypUmowyOPraceEnum.podstawowa, TypUmowyOPraceEnum.dodatkowa });
            cmbGrupaUmow.SelectedIndex = 0;
            Dodaj(cmbGrupaUmow, 125, 42);
            cmbTypUmowy.SelectedIndexChanged += delegate { cmbGrupaUmow.Enabled = TypUmowy == TypUmowyEnum.UoP; };

            var btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var btnAnuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel };
            Dodaj(btnOK, 160, 75);
            Dodaj(btnAnuluj, 245, 75);
            AcceptButton = btnOK;
            CancelButton = btnAnuluj;
        }

        private void Dodaj(Control kontrolka, int x, int y)
        {
            kontrolka.Location = new Point(x, y);
            Controls.Add(kontrolka);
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
