/*
 * Edits which colors belong to the controller's current color group, showing the group's colors on
 * the left and all colors on the right. Dodaj links the selected right-hand color unless the link
 * already exists. Usun deletes the link for the selected left-hand color. Both then reload both
 * lists through SetData, so the lists show the database state after every change. The group is
 * read from cntrl.crmGrupaKolorow on each call, so it must stay set while the form is open.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace CRM
{
    /// <summary>
    /// Kolory bieżącej grupy kontrolera (CntrlCRMGrupyKolorow.EdytujKolory): po lewej kolory grupy
    /// (GetDataKoloryGrupy), po prawej słownik kolorów; "&lt;" dopisuje kolor do grupy, "&gt;" go z niej usuwa
    /// (CRMGrupyKolorow_Kolory).
    /// </summary>
    public class FrmEdytujKoloryGrupyKolorow : Form
    {
        private Uprawnienia upr;
        private CntrlCRMGrupyKolorow cntrl;
        private ListBox lstGrupa = new ListBox();
        private ListBox lstKolory = new ListBox();
        private DSCRMKolory dsGrupa = new DSCRMKolory();
        private DSCRMKolory dsKolory = new DSCRMKolory();

        public FrmEdytujKoloryGrupyKolorow(Uprawnienia pUpr, CntrlCRMGrupyKolorow pCntrl)
        {
            upr = pUpr;
            cntrl = pCntrl;
            Text = "Kolory grupy " + cntrl.crmGrupaKolorow.nazwa;
            ClientSize = new System.Drawing.Size(520, 330);
            StartPosition = FormStartPosition.CenterParent;
            lstGrupa.SetBounds(10, 10, 220, 270);
            lstKolory.SetBounds(290, 10, 220, 270);
            lstGrupa.DisplayMember = lstKolory.DisplayMember = "Nazwa";
            // Both lists use the color code as their value, which Dodaj and Usun convert to int
            // for the link table.
            lstGrupa.ValueMember = lstKolory.ValueMember = "Kod";
            Button btnDodaj = new Button { Text = "<", Left = 240, Top = 100, Width = 40 };
            Button btnUsun = new Button { Text = ">", Left = 240, Top = 140, Width = 40 };
            Button btnZamknij = new Button { Text = "Zamknij", Left = 435, Top = 295, Width = 75, DialogResult = DialogResult.Cancel };
            btnDodaj.Click += delegate { Dodaj(); };
            btnUsun.Click += delegate { Usun(); };
            Controls.AddRange(new Control[] { lstGrupa, lstKolory, btnDodaj, btnUsun, btnZamknij });
            CancelButton = btnZamknij;
            Load += delegate { SetData(); };
        }

        /// <summary>
        /// Reloads both lists. The group data set is passed to GetDataKoloryGrupy and replaced by
        /// what it returns. The full color table is cleared first so that DajWszystko does not add
        /// rows on top of the previous load.
        /// </summary>
        private void SetData()
        {
            dsGrupa = cntrl.GetDataKoloryGrupy(dsGrupa);
            dsKolory.CRMKolory.Clear();
            CRMKolory.DajWszystko(dsKolory);
            lstGrupa.DataSource = dsGrupa.CRMKolory;
            lstKolory.DataSource = dsKolory.CRMKolory;
        }

        internal void Dodaj()
        {
            if (lstKolory.SelectedValue == null) return;
            int kodKoloru = Convert.ToInt32(lstKolory.SelectedValue);
            // The existence check keeps a color from being linked twice to the same group.
            // Pressing "<" on a color already in the group only reloads the lists.
            if (!CRMGrupyKolorow_Kolory.CzyIstnieje(cntrl.crmGrupaKolorow.kod, kodKoloru))
                new CRMGrupyKolorow_Kolory(cntrl.crmGrupaKolorow.kod, kodKoloru, upr.Login, DateTime.Now).Dopisz();
            SetData();
        }

        internal void Usun()
        {
            if (lstGrupa.SelectedValue == null) return;
            // Deletes only the link found by group code and color code; the color itself stays in
            // the dictionary.
            CRMGrupyKolorow_Kolory.DajObiekt(cntrl.crmGrupaKolorow.kod, Convert.ToInt32(lstGrupa.SelectedValue)).Usun();
            SetData();
        }
    }
}
