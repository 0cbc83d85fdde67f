/*
 * Lists the given employees in a checkbox list, all checked at first, and on OK gathers the record
 * numbers of the checked entries into retLstNrewid. The toggle button checks every entry unless
 * all are already checked, in which case it clears them all.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.CustomExtensions;
using System.Windows.Forms;
using System.Data;
using Infra.Standardy;
using Infra.KP.Kadry.KPEKP_ABSENC.Model;
using Infra.KP.Properties;

namespace Infra.KP.Kadry.KPEKP_ABSENC
{
    public partial class FrmWyborOsobAbs : Form
    {
        /// <summary>
        /// Stays null until OK is clicked; after OK it is a new list, empty when nothing was
        /// checked.
        /// </summary>
        public List<string> retLstNrewid;
        public FrmWyborOsobAbs(DSRobAbsencje.ROBAbsencjeDataTable dtRob)
        {
            InitializeComponent();
            dtRob.AsEnumerable().ForEach(r => { cklOsoby.Items.Add(r.NrEwid +" - "+r.NazwiskoImiona, true); });
        }
        public void Wyswielt(IWin32Window oknoRodzica)
        {
            ShowDialog(oknoRodzica);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.retLstNrewid = new List<string>();
            if (cklOsoby.CheckedItems.Count > 0)
            {
                foreach(var s in cklOsoby.CheckedItems)
                {
                    // Each item text is built in the constructor as "NrEwid - NazwiskoImiona", so
                    // the text before the first '-' and trimmed is the record number, e.g. "123 -
                    // Nowak Jan" gives "123".
                    this.retLstNrewid.Add(s.ToString().Split(new char[]{'-'})[0].Trim());
                }
            }
        }

        private void btnZaznacz_Click(object sender, EventArgs e)
        {
            // With an empty list both counts are 0, so this is true and DeselectAll runs over no
            // items.
            if (AreAllSelected())
            {
                DeselectAll();
                return;
            }
            SelectAll();
        }

        private void SelectAll()
        {
            for (int index = 0; index < cklOsoby.Items.Count; index++)
            {
                cklOsoby.SetItemChecked(index, true);
            }
        }

        private void DeselectAll()
        {
            for (int index = 0; index < cklOsoby.Items.Count; index++)
            {
                cklOsoby.SetItemChecked(index, false);
            }
        }

        private bool AreAllSelected()
        {
            return cklOsoby.CheckedItems.Count == cklOsoby.Items.Count;
        }
    }
}
