using System.Windows.Forms;

namespace Infra.KP.Kadry.KPEKP_RENREDOR.Widok
{
    /// <summary>
    /// Opis pozycji zakładki opisu kosztów ewidencji czasu pracy (UCEwidencjaCzasuPracy: "Dopisz" poza zakładką karty
    /// czasu pracy). Wywołujący nie podaje danych i nie odczytuje wyniku: okno przyjmuje tekst opisu i się zamyka.
    /// </summary>
    public class FrmKPCzPEwidOpisDM : Form
    {
        public FrmKPCzPEwidOpisDM()
        {
            Text = "Opis kosztów";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(380, 90);
            TextBox txtOpis = new TextBox { MaxLength = 255 };
            Controls.Add(new Label { Text = "Opis", Left = 12, Top = 15, Width = 60 });
            txtOpis.SetBounds(80, 12, 285, 21);
            Button btnOk = new Button { Text = "&Ok", DialogResult = DialogResult.OK };
            btnOk.SetBounds(209, 55, 75, 23);
            Button btnAnuluj = new Button { Text = "&Anuluj", DialogResult = DialogResult.Cancel };
            btnAnuluj.SetBounds(290, 55, 75, 23);
            Controls.AddRange(new Control[] { txtOpis, btnOk, btnAnuluj });
            AcceptButton = btnOk;
            CancelButton = btnAnuluj;
        }
    }
}
