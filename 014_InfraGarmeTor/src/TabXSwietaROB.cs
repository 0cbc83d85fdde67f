/*
 * A modal dialog in which the user enters the dates of movable holidays for one year, edited in a
 * grid bound to a dataset that CtrlXSwieta owns. The constructor keeps references to the grid's
 * display columns. OtworzOkno_UzupDatySwiat then sets the year, rebuilds the grid with the name
 * and date columns, binds the controller's data and shows the dialog. OK asks the controller to
 * save and then closes, while Cancel only closes. The date editor keeps every entered date in the
 * year of the edited cell.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.GarmeTor.XKPSlowniki;
using Infra.Bazy;

namespace Infra.GarmeTor
{
    public partial class TabXSwietaROB : Form
    {
        private CtrlXSwieta refCtrlXSwieta;
        /// <summary>
        /// Holds the current year until OtworzOkno_UzupDatySwiat sets it.
        /// </summary>
        private int Rok = DateTime.Now.Year; 

        public TabXSwietaROB()
        {
            InitializeComponent();
            this.Text = "Weryfikacja daty święta";
            grid.FilterBar = false;

            c1dateedit.DateTimeInput = true;
            c1dateedit.Visible = false;
            
            // Captured before OtworzOkno_UzupDatySwiat clears the split's display columns, so they
            // can be inserted again there.
            zeroColumn = grid.Splits[0].DisplayColumns[0];
            dataddColumn = grid.Splits[0].DisplayColumns["DataDD"];
            nazwaswietaColumn = grid.Splits[0].DisplayColumns["NazwaSwieta"];
            
            c1dateedit.ValueChanged += new EventHandler(c1dateedit_ValueChanged);

            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonAnuluj.Click += new EventHandler(buttonAnuluj_Click);

        }

        private void buttonAnuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // refCtrlXSwieta is set only in OtworzOkno_UzupDatySwiat, which must therefore be the
            // way the dialog is opened.
            refCtrlXSwieta.ZapamietanieXSwietaROB();
            this.Close();
        }

        void c1dateedit_ValueChanged(object sender, EventArgs e)
        {
            DateTime dtData = DateTime.Now;
            try
            {
                dtData = DateTime.Parse(grid[grid.Row, grid.Col].ToString());
            }
            catch
            {
                // An empty or unparseable cell falls back to today's day and month in Rok; the day
                // is capped at the month's length in Rok so 29 February still gives a valid date.
                dtData = new DateTime(Rok, dtData.Month, Math.Min(dtData.Day, DateTime.DaysInMonth(Rok, dtData.Month)));
            }
            
            // When the edited date's year differs from the cell's year, the year is replaced and
            // the day and month are kept. If this assignment raises ValueChanged again, the years
            // then match and no further change follows.
            if (c1dateedit.Value.Year != dtData.Year)
            {
                c1dateedit.Value = new DateTime(dtData.Year, c1dateedit.Value.Month, c1dateedit.Value.Day);
            }
        }

        public void OtworzOkno_UzupDatySwiat(IWin32Window owner,CtrlXSwieta ctrl, int rok)
        {
            this.SuspendLayout();
            refCtrlXSwieta = ctrl;
            Rok = rok;
            labelOpis.Text = "Wprowadź daty świąt ruchomych przypadających w roku " + Rok.ToString() + ".";
            
            grid.SuspendBinding();
            // The year is written as literal digits in the format, so the editor always shows Rok
            // and the user edits only the day and month.
            c1dateedit.EditFormat.CustomFormat = "dd-MM-" + Rok.ToString();
            c1dateedit.DateTimeInput = true;
            
            dataddColumn.DataColumn.Caption = "Data";
            dataddColumn.DataColumn.Editor = c1dateedit;

            nazwaswietaColumn.DataColumn.Caption = "Nazwa święta";
            nazwaswietaColumn.Width = 220;
            nazwaswietaColumn.AllowFocus = false;

            grid.ExtendRightColumn = true;

           
            // After clearing, the name column comes first and the date column second. The name
            // column cannot take focus, so editing goes to the date.
            grid.Splits[0].DisplayColumns.Clear(); 

            grid.Splits[0].DisplayColumns.Insert(0, nazwaswietaColumn);
            
            grid.Splits[0].DisplayColumns.Insert(1, dataddColumn);
            
            bindingsource.DataSource = ctrl.RefKPKALENDDataSet;
            grid.SetDataBinding(bindingsource, "", true);
            grid.ResumeBinding();

            this.toolstripContainer.TopToolStripPanelVisible = false;

            this.ResumeLayout();

            // Blocks until OK or Cancel closes the form.
            this.ShowDialog(owner);
        }

        private enum TypPrezentacjiEnum { 
            UzupDatySwiat
        }

       
    }
}
