/*
 * Shows the details of one KPDokPrac and saves only its description and comment. Modyfikuj builds
 * a summary label from the entity fields, formatting every date through Data. It loads both text
 * boxes and makes them read-only when the document is locked. It then shows the form modally. Only
 * after OK on an unlocked document does it write the edited text into the entity and pass it to
 * the controller's Modyfikuj, returning that result. Cancel and a locked document both return null
 * and leave the entity unchanged. The permissions passed to the constructor are not stored or
 * used.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.KP.Kadry.KPDOKPRAC
{
    /// <summary>
    /// Szczegóły dokumentu pracowniczego (FrmKPDOKPRAC i dokumenty wypłat: "Szczegóły"): dziennik i numer, daty
    /// utworzenia, wydruków, akceptacji i przekazania do odczytu; opis i komentarz można zmienić, dopóki dokument nie
    /// jest zablokowany do edycji. Modyfikuj zwraca zapisany dokument albo null po anulowaniu.
    /// </summary>
    public class FrmKPDOKPRACSzczegoly : Form
    {
        /// <summary>
        /// Used only to save the changed document.
        /// </summary>
        private readonly CntrlKPDOKPRAC cntrl;
        /// <summary>
        /// Both boxes cap typed input at 255 characters.
        /// </summary>
        private readonly TextBox txtOpis = new TextBox { MaxLength = 255 };
        private readonly TextBox txtKomentarz = new TextBox { MaxLength = 255, Multiline = true };
        private readonly Label lblDane = new Label();

        public FrmKPDOKPRACSzczegoly(CntrlKPDOKPRAC cntrl, Uprawnienia upr)
        {
            this.cntrl = cntrl;
            Text = "Szczegóły dokumentu";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(440, 280);
            lblDane.SetBounds(12, 10, 416, 130);
            Controls.Add(new Label { Text = "Opis", Left = 12, Top = 153, Width = 80 });
            txtOpis.SetBounds(100, 150, 328, 21);
            Controls.Add(new Label { Text = "Komentarz", Left = 12, Top = 181, Width = 80 });
            txtKomentarz.SetBounds(100, 178, 328, 55);
            // OK closes through its DialogResult with no handler, so nothing is checked before
            // saving.
            Button btnOk = new Button { Text = "&Ok", DialogResult = DialogResult.OK };
            btnOk.SetBounds(272, 245, 75, 23);
            Button btnAnuluj = new Button { Text = "&Anuluj", DialogResult = DialogResult.Cancel };
            btnAnuluj.SetBounds(353, 245, 75, 23);
            Controls.AddRange(new Control[] { lblDane, txtOpis, txtKomentarz, btnOk, btnAnuluj });
            AcceptButton = btnOk;
            CancelButton = btnAnuluj;
        }

        /// <summary>
        /// A missing date gives an empty string, and a present one is shown to the minute, so 9:05
        /// shows as 09:05.
        /// </summary>
        private static string Data(DateTime? d)
        {
            return d.HasValue ? d.Value.ToString("yyyy-MM-dd HH:mm") : "";
        }

        public KPDokPrac Modyfikuj(KPDokPrac ent, IWin32Window oknoRodzica)
        {
            lblDane.Text = "Dokument: " + ent.typDok + " " + ent.symbolDok + " - " + ent.nazwaDok
                + "\nDziennik: " + ent.symbolDziennika + " nr " + ent.lpDok + "/" + ent.rok
                + "\nData dokumentu: " + Data(ent.dataDokumentu) + "   utworzenia: " + Data(ent.dataUtworzenia)
                + "\nPierwszy wydruk: " + Data(ent.data1Druk) + "   ostatni wydruk: " + Data(ent.dataDruk)
                + "\nAkceptacja: " + Data(ent.dataAkcept) + " " + ent.operAkcept
                + "\nBlokada: " + Data(ent.dataBlokowania) + "   przekazanie: " + Data(ent.dataPrzekazania);
            txtOpis.Text = ent.opisDok;
            txtKomentarz.Text = ent.komentarz;
            // blokadaEdycji is compared with true, so null counts as unlocked and the text stays
            // editable.
            txtOpis.ReadOnly = txtKomentarz.ReadOnly = ent.blokadaEdycji == true;
            // The lock is checked again after the dialog, so a locked document is never saved even
            // when OK is pressed.
            if (ShowDialog(oknoRodzica) != DialogResult.OK || ent.blokadaEdycji == true)
                return null;
            // The entity passed in is changed only on this path, after OK on an unlocked document.
            ent.opisDok = txtOpis.Text;
            ent.komentarz = txtKomentarz.Text;
            // Returns the document as the controller gives it back after saving.
            return cntrl.Modyfikuj(ent);
        }
    }
}
