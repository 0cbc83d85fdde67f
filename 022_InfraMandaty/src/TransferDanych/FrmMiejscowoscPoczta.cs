using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;

namespace Infra.Mandaty.TransferDanych
{
    /// <summary>
    /// Wybór miejscowości poczty dłużnika przy imporcie dłużników (CntrlTransferDanych.TransferDluznikow), gdy w słowniku
    /// jest kilka miast o tej nazwie: lista z tabeli XSlMiast zbioru (z gminą i powiatem z XSlGmin i XSlPow tego zbioru),
    /// wskazane miasto zapisane dotąd pod numerem dłużnika, jeśli jest wśród nich. Wybrany numer podaje cmbMiasta.SelectedValue.
    /// </summary>
    public partial class FrmMiejscowoscPoczta : Form
    {
        public FrmMiejscowoscPoczta(string poczta, XSlMiast miasto, DSTransferDanych ds, Uprawnienia upr)
        {
            InitializeComponent();
            lblPoczta.Text = "Poczta: " + poczta + (miasto == null ? "" : " (dotychczas: " + miasto.nMiasta + ")");
            List<KeyValuePair<int, string>> miasta = new List<KeyValuePair<int, string>>();
            foreach (DSTransferDanych.XSlMiastRow m in ds.XSlMiast)
            {
                string opis = m.NMiasta;
                DSTransferDanych.XSlGminRow g = m.IsLpGminaNull() ? null : ds.XSlGmin.FindByLpGmina(m.LpGmina);
                if (g != null)
                {
                    opis += ", gm. " + g.NGmina;
                    DSTransferDanych.XSlPowRow p = g.IsLpPowNull() ? null : ds.XSlPow.FindByLpPow(g.LpPow);
                    if (p != null)
                        opis += ", pow. " + p.NPowiat;
                }
                miasta.Add(new KeyValuePair<int, string>(m.NrMiasta, opis));
            }
            cmbMiasta.DisplayMember = "Value";
            cmbMiasta.ValueMember = "Key";
            cmbMiasta.DataSource = miasta;
            if (miasto != null && miasta.Exists(k => k.Key == miasto.nrMiasta))
                cmbMiasta.SelectedValue = miasto.nrMiasta;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>Lista miast, której wybrana wartość to numer miasta (NrMiasta).</summary>
        public class ListaMiast : ComboBox
        {
            public new int SelectedValue
            {
                get { return base.SelectedValue == null ? -1 : (int)base.SelectedValue; }
                set { base.SelectedValue = value; }
            }
        }
    }
}
