/*
 * Edits one classification entry of a single entity. The constructor loads the selectable
 * classification rows into ds and fills the combo in the same order, so Wybrany can read the row
 * by the combo index. On add, the year and symbol come from the chosen row, and tryb decides
 * whether the entity key goes to the contractor field or the entity field. On edit, only the
 * description and the active flag change.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Dopisywanie i modyfikacja działalności PKD podmiotu: symbol z klasyfikacji roku okresu modułu
    /// (rok i symbol są kluczem), opis działalności u podmiotu, znacznik aktywności.
    /// </summary>
    public class FrmXPKDPodmiotDM : FrmEdycjaSlownika<XPKDPodmiot>
    {
        private readonly string sySlow, syKlucz;
        private readonly CntrlXPKDPodmiot cntrl;
        private readonly CntrlXPKDPodmiot.Slownik tryb;
        private readonly DSXPKDPodmiotDM ds = new DSXPKDPodmiotDM();
        private readonly ComboBox cmbPKD;
        private readonly InfraTextBox txtOpis;
        private readonly CheckBox chkAktywna;

        public FrmXPKDPodmiotDM(string sySlow, string syKlucz, CntrlXPKDPodmiot cntrl, CntrlXPKDPodmiot.Slownik tryb, Uprawnienia upr)
            : base(upr, "Działalność PKD")
        {
            this.sySlow = sySlow;
            this.syKlucz = syKlucz;
            this.cntrl = cntrl;
            this.tryb = tryb;
            cntrl.GetDataDM(ds);
            cmbPKD = Pole("Symbol PKD:", new ComboBox());
            cmbPKD.DropDownStyle = ComboBoxStyle.DropDownList;
            // Items must keep the row order of ds.XPKD, because Wybrany and Wypelnij depend on
            // index equality.
            foreach (DSXPKDPodmiotDM.XPKDRow r in ds.XPKD)
                cmbPKD.Items.Add(r.SyPKD + " - " + (r.IsNaPKDNull() ? "" : r.NaPKD));
            txtOpis = PoleTekstowe("Opis:", 255, false);
            chkAktywna = PoleWyboru("Aktywna:");
            chkAktywna.Checked = true;
            infraFormExtender1.ExtendForm();
        }

        internal XPKDPodmiot Dopisz(IWin32Window oknoRodzica) { return Dodaj(oknoRodzica); }

        private DSXPKDPodmiotDM.XPKDRow Wybrany
        {
            get { return cmbPKD.SelectedIndex < 0 ? null : ds.XPKD[cmbPKD.SelectedIndex]; }
        }

        protected override void Wypelnij(XPKDPodmiot ent)
        {
            // Matches on the symbol only; if several rows share it, the last one wins.
            for (int i = 0; i < ds.XPKD.Count; i++)
                if (ds.XPKD[i].SyPKD == ent.syPKD)
                    cmbPKD.SelectedIndex = i;
            // Year and symbol form the key, so they cannot change during an edit.
            cmbPKD.Enabled = false;
            txtOpis.Text = ent.opisPKD;
            chkAktywna.Checked = ent.aktywna ?? false;
        }

        protected override XPKDPodmiot Zbuduj()
        {
            if (modyfikacja)
                return new XPKDPodmiot(modyfikowany.sySlow, modyfikowany.syKlucz, modyfikowany.rok, modyfikowany.syPKD, txtOpis.Text.Trim(),
                    chkAktywna.Checked, modyfikowany.syKth, modyfikowany.syPodm, upr.Login, DateTime.Now);
            DSXPKDPodmiotDM.XPKDRow r = Wybrany;
            if (r == null)
                throw new InvalidOperationException("Nie wybrano symbolu PKD");
            // Example: tryb XSlKth with syKlucz "K1" gives syKth "K1" and syPodm null. Any other
            // tryb gives the reverse.
            bool kontrahent = tryb == CntrlXPKDPodmiot.Slownik.XSlKth;
            return new XPKDPodmiot(sySlow, syKlucz, r.Rok, r.SyPKD, txtOpis.Text.Trim(), chkAktywna.Checked,
                kontrahent ? syKlucz : null, kontrahent ? null : syKlucz, upr.Login, DateTime.Now);
        }

        protected override void Zapisz(XPKDPodmiot ent)
        {
            if (modyfikacja)
                cntrl.ModyfikujInt(ent);
            else
                cntrl.DopiszInt(ent);
        }
    }
}
