using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPZATR;
using Infra.GarmeTor.XKP;

namespace Infra.KP.Komponent.KPZATR
{
    /// <summary>
    /// Pasek z warunkami umowy osoby: jaka umowa (typ, numer, okres) jest wskazana dla osoby z kartoteki.
    /// W trybie wyboru umowy (TrybWyborUmowy) lista podaje umowy osoby z zestawu danych przekazanego
    /// w InicjowanieKomponentu; bez niego pasek tylko pokazuje wskazaną umowę.
    /// </summary>
    public class WarunkiUmowyPanel : UserControl
    {
        private const string KomunikatNieWskazanoUmowy = "Nie wskazano umowy";

        private readonly Label lblUmowa = new Label();
        private readonly ComboBox cmbUmowy = new ComboBox();
        private readonly WybranaOsobaUmowa wybranaOsobaUmowa = new WybranaOsobaUmowa();
        private DataSet daneUmow;
        private XKOP refXKOP;
        private bool trybWyborUmowy;

        public WarunkiUmowyPanel()
        {
            lblUmowa.Dock = DockStyle.Fill;
            lblUmowa.TextAlign = ContentAlignment.MiddleLeft;
            cmbUmowy.Dock = DockStyle.Fill;
            cmbUmowy.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbUmowy.Visible = false;
            cmbUmowy.SelectedIndexChanged += cmbUmowy_SelectedIndexChanged;
            Controls.Add(cmbUmowy);
            Controls.Add(lblUmowa);
            PokazUmowe();
        }

        /// <summary>Czy pasek ma pisać "Nie wskazano umowy", gdy umowy nie wskazano.</summary>
        public bool AllowMessage_NieWskazanoUmowy { get; set; }

        /// <summary>Czy umowę wybiera się z listy umów osoby (inaczej pasek tylko ją pokazuje).</summary>
        public bool TrybWyborUmowy
        {
            get { return trybWyborUmowy; }
            set
            {
                trybWyborUmowy = value;
                cmbUmowy.Visible = value;
                lblUmowa.Visible = !value;
                WypelnijListeUmow();
            }
        }

        public XKOP RefXKOP
        {
            get { return refXKOP; }
            set
            {
                refXKOP = value;
                WypelnijListeUmow();
            }
        }

        public WybranaOsobaUmowa RefWybranaOsobaUmowa
        {
            get { return wybranaOsobaUmowa; }
        }

        /// <summary>
        /// Zestaw danych kadrowych (tabela KPKUPiC z umowami osoby), z którego tryb wyboru bierze umowy.
        /// </summary>
        public void InicjowanieKomponentu(DataSet ds)
        {
            daneUmow = ds;
            WypelnijListeUmow();
        }

        /// <summary>
        /// Wskazuje umowę osoby; false, gdy brak osoby lub umowy albo umowa jest innej osoby (nic nie wskazano).
        /// </summary>
        public bool SetOsobaUmowa(XKOP xkop, KPKUPiC kpkupic)
        {
            bool wynik = wybranaOsobaUmowa.SetOsobaUmowa(xkop, kpkupic);
            PokazUmowe();
            return wynik;
        }

        private void PokazUmowe()
        {
            KPKUPiC umowa = wybranaOsobaUmowa.RefKPKUPiC;
            if (umowa == null)
            {
                lblUmowa.Text = AllowMessage_NieWskazanoUmowy ? KomunikatNieWskazanoUmowy : "";
                return;
            }
            lblUmowa.Text = "Umowa: " + OpisUmowy(umowa.typUmowy, umowa.nrUmowy, umowa.dataUmowyOd, umowa.dataUmowyDo);
        }

        private static string OpisUmowy(char typUmowy, string nrUmowy, DateTime od, DateTime doDnia)
        {
            // Umowa bez końca ma datę do z roku 1753 (pusta data kartoteki).
            return typUmowy + " " + nrUmowy.Trim() + ", od " + od.ToShortDateString()
                + (doDnia.Year > 1900 ? " do " + doDnia.ToShortDateString() : "");
        }

        private void WypelnijListeUmow()
        {
            cmbUmowy.Items.Clear();
            if (!trybWyborUmowy || daneUmow == null || refXKOP == null || !daneUmow.Tables.Contains("KPKUPiC"))
                return;
            foreach (DataRow r in daneUmow.Tables["KPKUPiC"].Rows)
            {
                if (r.RowState == DataRowState.Deleted || Convert.ToInt32(r["nrEwid"]) != refXKOP.nrEwid)
                    continue;
                cmbUmowy.Items.Add(new PozycjaUmowy(Convert.ToChar(r["typUmowy"]), Convert.ToString(r["nrUmowy"]),
                    Convert.ToDateTime(r["dataUmowyOd"]), r["dataUmowyDo"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(r["dataUmowyDo"])));
            }
        }

        private void cmbUmowy_SelectedIndexChanged(object sender, EventArgs e)
        {
            PozycjaUmowy pozycja = cmbUmowy.SelectedItem as PozycjaUmowy;
            if (pozycja != null && refXKOP != null)
                SetOsobaUmowa(refXKOP, KPKUPiC.DajObiekt(pozycja.TypUmowy, refXKOP.nrEwid, pozycja.NrUmowy));
        }

        private class PozycjaUmowy
        {
            public readonly char TypUmowy;
            public readonly string NrUmowy;
            private readonly string opis;

            public PozycjaUmowy(char typUmowy, string nrUmowy, DateTime od, DateTime doDnia)
            {
                TypUmowy = typUmowy;
                NrUmowy = nrUmowy;
                opis = OpisUmowy(typUmowy, nrUmowy, od, doDnia);
            }

            public override string ToString()
            {
                return opis;
            }
        }
    }
}
