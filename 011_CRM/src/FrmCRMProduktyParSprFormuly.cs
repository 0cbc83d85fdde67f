/*
 * Lets a user enter test values for up to ten formula parameters and writes them back into the
 * caller's lists. The constructor keeps references to the two ArrayLists it is given, parameter
 * names and their current values, which are matched by index. When the form is shown, each of the
 * first ten pairs fills one hidden label and text box and makes them visible. Clicking the button
 * copies each visible box's text back into the value list at the same index and closes the form,
 * so the caller sees the edits in the list it passed in.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace CRM
{
    public partial class FrmCRMProduktyParSprFormuly : Form
    {
        /// <summary>
        /// Parameter names shown as label captions; index i drives row i+1 of the form.
        /// </summary>
        public ArrayList parLabel;
        /// <summary>
        /// Values matched to parLabel by index; after the button click, the entries for the first
        /// ten names hold strings taken from the text boxes.
        /// </summary>
        public ArrayList parValue;

        /// <summary>
        /// Stores the caller's lists by reference rather than copying them, so later writes to
        /// parValue reach the caller.
        /// </summary>
        public FrmCRMProduktyParSprFormuly(ArrayList pParLabel, ArrayList pParValue)
        {
            InitializeComponent();
            parLabel = pParLabel;
            parValue = pParValue;
        }

        /// <summary>
        /// Shown runs after InitializeComponent, so every row starts hidden with the designer's
        /// default text "1" and only rows that get a name become visible.
        /// </summary>
        private void FrmCRMProduktyParSprFormuly_Shown(object sender, EventArgs e)
        {
            // Names past the tenth are ignored because the form has only ten rows; parValue must
            // have at least as many entries as are shown here, or the indexer throws.
            for (int i = 0; i < parLabel.Count && i < 10; i++)
            {
                // Maps index to control by hand: e.g. with three names, i = 0, 1, 2 fill rows 1 to
                // 3 and rows 4 to 10 stay hidden.
                switch (i)
                {
                    case 0:
                        lblPar1.Text = parLabel[i].ToString();
                        tbxPar1.Text = parValue[i].ToString();
                        lblPar1.Visible = true;
                        tbxPar1.Visible = true;
                        break;
                    case 1:
                        lblPar2.Text = parLabel[i].ToString();
                        tbxPar2.Text = parValue[i].ToString();
                        lblPar2.Visible = true;
                        tbxPar2.Visible = true;
                        break;
                    case 2:
                        lblPar3.Text = parLabel[i].ToString();
                        tbxPar3.Text = parValue[i].ToString();
                        lblPar3.Visible = true;
                        tbxPar3.Visible = true;
                        break;
                    case 3:
                        lblPar4.Text = parLabel[i].ToString();
                        tbxPar4.Text = parValue[i].ToString();
                        lblPar4.Visible = true;
                        tbxPar4.Visible = true;
                        break;
                    case 4:
                        lblPar5.Text = parLabel[i].ToString();
                        tbxPar5.Text = parValue[i].ToString();
                        lblPar5.Visible = true;
                        tbxPar5.Visible = true;
                        break;
                    case 5:
                        lblPar6.Text = parLabel[i].ToString();
                        tbxPar6.Text = parValue[i].ToString();
                        lblPar6.Visible = true;
                        tbxPar6.Visible = true;
                        break;
                    case 6:
                        lblPar7.Text = parLabel[i].ToString();
                        tbxPar7.Text = parValue[i].ToString();
                        lblPar7.Visible = true;
                        tbxPar7.Visible = true;
                        break;
                    case 7:
                        lblPar8.Text = parLabel[i].ToString();
                        tbxPar8.Text = parValue[i].ToString();
                        lblPar8.Visible = true;
                        tbxPar8.Visible = true;
                        break;
                    case 8:
                        lblPar9.Text = parLabel[i].ToString();
                        tbxPar9.Text = parValue[i].ToString();
                        lblPar9.Visible = true;
                        tbxPar9.Visible = true;
                        break;
                    case 9:
                        lblPar10.Text = parLabel[i].ToString();
                        tbxPar10.Text = parValue[i].ToString();
                        lblPar10.Visible = true;
                        tbxPar10.Visible = true;
                        break;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Uses the same bounds as the Shown handler, so only rows that were made visible are
            // read back.
            for (int i = 0; i < parLabel.Count && i < 10; i++)
            {
                switch (i)
                {
                    case 0:
                        // An exception from the write is swallowed, leaving the old value in place
                        // for that index and going on with the next one.
                        try
                        {
                            // Replaces whatever object was there with the box's text, so a numeric
                            // value such as 2.5 comes back as the string "2.5" and callers must
                            // parse it.
                            parValue[i] = (object)tbxPar1.Text;
                        }
                        catch
                        {
                        }
                        break;
                    case 1:
                        try
                        {
                            parValue[i] = (object)tbxPar2.Text;
                        }
                        catch
                        {
                        }
                        break;
                    case 2:
                        try
                        {
                            parValue[i] = (object)tbxPar3.Text;
                        }
                        catch
                        {
                        }
                        break;
                    case 3:
                        try
                        {
                            parValue[i] = (object)tbxPar4.Text;
                        }
                        catch
                        {
                        }
                        break;
                    case 4:
                        try
                        {
                            parValue[i] = (object)tbxPar5.Text;
                        }
                        catch
                        {
                        }
                        break;
                    case 5:
                        try
                        {
                            parValue[i] = (object)tbxPar6.Text;
                        }
                        catch
                        {
                        }
                        break;
                    case 6:
                        try
                        {
                            parValue[i] = (object)tbxPar7.Text;
                        }
                        catch
                        {
                        }
                        break;
                    case 7:
                        try
                        {
                            parValue[i] = (object)tbxPar8.Text;
                        }
                        catch
                        {
                        }
                        break;
                    case 8:
                        try
                        {
                            parValue[i] = (object)tbxPar9.Text;
                        }
                        catch
                        {
                        }
                        break;
                    case 9:
                        try
                        {
                            parValue[i] = (object)tbxPar10.Text;
                        }
                        catch
                        {
                        }
                        break;
                }
            }

            // The designer turns off the control box, so this button is the form's own way to
            // close, and parValue is fully updated before it closes.
            Close();
        }
    }
}
