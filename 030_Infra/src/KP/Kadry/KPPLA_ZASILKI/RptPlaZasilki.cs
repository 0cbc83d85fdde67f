using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.KP.Kadry.KPPLA;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Kadry.KPPLA_ZASILKI
{
    /// <summary>
    /// Wydruk okresów zasiłkowych (CntrlKPPla.WydrukZbiorowyKPPlaZasilki zbiorowo, FrmPlaZasilki dla osoby):
    /// podgląd zasiłków roku wg wariantu ('A' wg roku okresu zasiłku, 'W' wg roku wypłaty), z danymi
    /// DajDaneKPPlaZasilkiWydruk (okres, rodzaj umowy, lista płac i data wypłaty).
    /// </summary>
    public class RptPlaZasilki : Form
    {
        private readonly Uprawnienia upr;
        private readonly CntrlKPPla cntrl;
        private readonly DSPlaZasilkiWydruk ds = new DSPlaZasilkiWydruk();
        private readonly Label lblWarunki = new Label { Dock = DockStyle.Top, Height = 30 };
        private readonly DataGridView dgZasilki = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells
        };

        public RptPlaZasilki(Uprawnienia upr, CntrlKPPla cntrl)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            Text = "Wydruk okresów zasiłkowych";
            Width = 900;
            Height = 600;
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(dgZasilki);
            Controls.Add(lblWarunki);
        }

        /// <summary>Zasiłki wydruku (po PokazWydruk).</summary>
        public DSPlaZasilkiWydruk Dane
        {
            get { return ds; }
        }

        public void PokazWydruk(int rok, char wariant, int? nrEwid, TypUmowyEnum? typUmowy, TypUmowyOPraceEnum? grupaUmow, IWin32Window oknoRodzica)
        {
            cntrl.DajDaneKPPlaZasilkiWydruk(rok, wariant, nrEwid, typUmowy, grupaUmow, ds);
            lblWarunki.Text = "Rok: " + rok + "   " + (wariant == 'W' ? "wg roku wypłaty" : "wg roku okresu zasiłku");
            dgZasilki.DataSource = new BindingSource(ds, ds.KPZasChor.TableName);
            if (oknoRodzica == null)
                Show();
            else
                Show(oknoRodzica);
        }
    }
}
