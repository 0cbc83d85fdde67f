/*
 * Builds a fixed-size modal "about" dialog. It shows the program's assembly version, the database
 * version and the list of licensed systems supplied by the caller. The database version is read
 * once, in the constructor, through AnalizaBazySql. If that read fails, a text replaces the
 * version, so the dialog still opens.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Narzedzia;

namespace Infra
{
    /// <summary>
    /// O programie: wersja programu, wersja bazy danych i licencjonowane systemy.
    /// </summary>
    public class FrmAbout : Form
    {
        public FrmAbout(string[] systemy, DostepBd baza)
        {
            Text = "O programie";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(360, 260);

            string wersjaBazy;
            try
            {
                int n1 = 0, n2 = 0;
                // DajWersjeDb fills both numbers through ref. With n1 = 3 and n2 = 14, the label
                // shows 3.14.
                new AnalizaBazySql(baza).DajWersjeDb(ref n1, ref n2);
                wersjaBazy = n1 + "." + n2;
            }
            catch
            {
                // The catch takes any exception from the version read.
                wersjaBazy = "nieznana";
            }

            Label lblOpis = new Label
            {
                Dock = DockStyle.Top,
                Height = 60,
                Padding = new Padding(10),
                Text = "INFRA ERP" + System.Environment.NewLine
                    + "Wersja programu: " + Assembly.GetExecutingAssembly().GetName().Version + System.Environment.NewLine
                    + "Wersja bazy danych: " + wersjaBazy
            };
            ListBox lstSystemy = new ListBox { Dock = DockStyle.Fill };
            lstSystemy.Items.AddRange(systemy);
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            AcceptButton = btnOK;
            // WinForms docks controls in reverse order of adding. The Fill list goes in first, so
            // it takes only the space the label and button leave.
            Controls.Add(lstSystemy);
            Controls.Add(lblOpis);
            Controls.Add(btnOK);
        }
    }
}
