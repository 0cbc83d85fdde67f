/*
 * A modal dialog that shows work places as a tree and lets the user pick one, add a new entry,
 * delete one or mark one as the default. It is created through InitSlMPracy, which supplies the
 * controller and the dataset the tree is built from. OtwarcieOknaDoEdycji rebuilds the tree, sets
 * the buttons and blocks in ShowDialog, so Szukaj returns opismiejscapracy only after the window
 * closes. The text box's ReadOnly flag is the mode switch: read-only means browsing, editable
 * means adding, and every button handler branches on it. Selecting a tree node parses its Name
 * into idkategoriampracy and idmpracy, which drive button enabling and description formatting.
 */
using System;
using System.Windows.Forms;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.Pomocnicze;
using System.Windows;
using Message = Infra.Standardy.FeedBack.Message;
using Infra.Pasek;
using System.Xml.Linq;

namespace Infra.KP.Slowniki
{
    public partial class SlMPracy : Form, Infra.Standardy.IObslugaWywolaniaInfraMenu, Infra.Standardy.IBazowyWywolaniaInfraMenu
    {

        #region POLA KLASY

        /// <summary>
        /// Assigned only by InitSlMPracy; the private constructor leaves it null, so every member
        /// that uses it depends on the factory.
        /// </summary>
        private CtrlKPSlMPracy refCtrl;
        /// <summary>
        /// Node remembered on entering add mode, restored on cancel, or replaced by the newly saved
        /// node after OK.
        /// </summary>
        private TreeNode lastselectedNode = null;

        #endregion

        public Infra.Bezpieczenstwo.Uprawnienia UprawnieniaOperatora { get { return refCtrl.UprawnieniaOperatora; } }

        public void WywolanieInfraMenu(IWin32Window oknoRodzica)
        {
            OtwarcieOknaDoEdycji(oknoRodzica);
        }

        /// <summary>
        /// Both ids come from the selected node's Name and fall back to -1; the category is
        /// compared against 50 to choose formatting and which buttons are allowed.
        /// </summary>
        private int idkategoriampracy = -1;
        private int idmpracy = -1;
        /// <summary>
        /// Value returned by Szukaj: set on each selection, cleared when the dialog is closed with
        /// Koniec in browse mode, kept when closed with OK.
        /// </summary>
        private string opismiejscapracy = "";
        /// <summary>
        /// Anuluj's DialogResult is reset to None so pressing it, or Escape through CancelButton,
        /// does not close the form by itself; its handler decides between leaving add mode and
        /// closing.
        /// </summary>
        private SlMPracy()
        {
            InitializeComponent();

            this.Text = "Słownik miejsc pracy";
            miejscepracyTextBox.ReadOnly = true;
            Formy.InfraFormExtender.DodajDoListy(miejscepracyTextBox, this);
            infraFormExtender.ExtendForm();
            buttonAnuluj.DialogResult = System.Windows.Forms.DialogResult.None;
            infraFormExtender.SupressKeyEvents = true;
        }

        private void OtwarcieOknaDoEdycji(IWin32Window oknoRodzica)
        {
            OdbudowanieTreeView();
            ButtonEnableDisable();
            ShowDialog(oknoRodzica);
        }

        public string Szukaj(IWin32Window oknoRodzica)
        {
            OtwarcieOknaDoEdycji(oknoRodzica);
            return opismiejscapracy;
        }

        /// <summary>
        /// BeginUpdate/EndUpdate suppress redrawing while the builder refills the nodes; the
        /// builder's result is passed back.
        /// </summary>
        public bool OdbudowanieTreeView()
        {
            miejscapracyTreeView.BeginUpdate();
            Boolean resultatWykonania = XKPTreeNodeCollectionBuilder.MiejscaPracy.Build(miejscapracyTreeView.Nodes, kpslmpracyDataSet);
            miejscapracyTreeView.EndUpdate();
            miejscapracyTreeView.Update();
            return resultatWykonania;
        }

        /// <summary>
        /// Uses the current idkategoriampracy rather than anything stored on the node, so the ids
        /// must already be updated for that node. Category 10 sends the text through
        /// WywolanieFunkcji; category 60 turns "\"Hala\"" into Hala, undoing the quotes OK adds
        /// when saving.
        /// </summary>
        private string OpisMiejscaPracy(TreeNode node)
        {
            string zwrot = node.Text;
            if (idkategoriampracy < 50)
            {
                zwrot = refCtrl.ZnacznikiFunkcje.WywolanieFunkcji(zwrot);
            }
            else
            {
                zwrot = zwrot.Replace("\"", "");
            }
            return zwrot;
        }

        /// <summary>
        /// Dopisz is enabled only in browse mode, and the cancel button reads Koniec there and
        /// Anuluj while adding.
        /// </summary>
        private void ButtonEnableDisable()
        {
            buttonDopisz.Enabled = miejscepracyTextBox.ReadOnly;

            ButtonUsunEnableDisable();
            ButtonJakoDomysleEnableDisable();

            if (miejscepracyTextBox.ReadOnly)
            {
                buttonAnuluj.Text = "Koniec";
            }
            else
            {
                buttonAnuluj.Text = "Anuluj";
            }
            this.Refresh();
        }

        private void ButtonUsunEnableDisable()
        {
            // Requires category above 50: 51 enables deletion, 50 does not.
            buttonUsun.Enabled = miejscepracyTextBox.ReadOnly && idkategoriampracy > 50;
        }

        private void ButtonJakoDomysleEnableDisable()
        {
            // Examples: category 10 with idmpracy 10 disables it, category 10 with idmpracy 3
            // enables it, category 60 enables it in browse mode, and -1 always disables it.
            btnJakoDomyslny.Enabled = miejscepracyTextBox.ReadOnly && idkategoriampracy >= 0 && (idkategoriampracy < 50 ? idkategoriampracy != idmpracy : true);
        }

        public static SlMPracy InitSlMPracy(CtrlKPSlMPracy refctrl)
        {
            return new SlMPracy() { refCtrl = refctrl, kpslmpracyDataSet = refctrl.KPSlMPracyDataSet };
        }

        /// <summary>
        /// In browse mode this clears the result so Szukaj returns an empty string; in add mode it
        /// returns to browsing and reselects the node remembered by Dopisz.
        /// </summary>
        private void buttonAnuluj_Click(object sender, EventArgs e)
        {
            if (miejscepracyTextBox.ReadOnly)
            {
                opismiejscapracy = "";
                this.Close();
            }
            else
            {
                miejscepracyTextBox.ReadOnly = true;
                ButtonEnableDisable();
                miejscapracyTreeView.SelectedNode = lastselectedNode;
                miejscapracyTreeView.Select();
                miejscepracyTextBox.Text = OpisMiejscaPracy(miejscapracyTreeView.SelectedNode);
            }

        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (miejscepracyTextBox.ReadOnly)
            {
                this.Close();
            }
            else
            {
                // Text is wrapped in double quotes before saving; a null result from the
                // controller leaves the form in add mode.
                if (miejscepracyTextBox.Text.Length < 1)
                {
                    Infra.Standardy.OknaDialogowe.AsteriskSzablon("Niedozwolony pusty opis miejsca pracy.");
                }
                else
                {
                    KPSlMPracy mp = refCtrl.NowyZapisDoBazy("\"" + miejscepracyTextBox.Text + "\"");
                    if (mp != null)
                    {
                        refCtrl.ZapamietanieDanychDataSet(mp);
                        XKPTreeNodeCollectionBuilder.MiejscaPracy.Build(miejscapracyTreeView.Nodes, kpslmpracyDataSet);

                        try
                        {
                            // The rebuilt tree is searched by the name the builder gives the new
                            // record; if nothing is found, indexing throws, the exception is
                            // swallowed and lastselectedNode keeps its old value.
                            lastselectedNode = miejscapracyTreeView.Nodes.Find(XKPTreeNodeCollectionBuilder.MiejscaPracy.TreeNodeName(mp.idMPracy, mp.idRodzica), false)[0];
                        }
                        catch { }

                        miejscepracyTextBox.ReadOnly = true;
                        ButtonEnableDisable();
                        miejscapracyTreeView.SelectedNode = lastselectedNode;
                        miejscapracyTreeView.Select();
                        miejscepracyTextBox.Text = OpisMiejscaPracy(miejscapracyTreeView.SelectedNode);
                        // Detaches the handler Dopisz attached, so OK's enabling follows the text
                        // only while adding.
                        miejscepracyTextBox.TextChanged -= new EventHandler(miejscepracyTextBox_TextChanged);
                    }
                }
            }
        }

        private void btnJakoDomyslny_Click(object sender, EventArgs e)
        {
            KPSlMPracy kpSlMPracy = null;
            TreeNode selectedNode = miejscapracyTreeView.SelectedNode;
            try
            {
                // A failed lookup is swallowed and leaves the object null, so nothing further
                // happens.
                kpSlMPracy = KPSlMPracy.DajObiekt(idkategoriampracy, idmpracy);
            }
            catch { }
            if (kpSlMPracy != null)
            {
                if (refCtrl.JakoDomyslny(kpSlMPracy, this))
                {
                    XKPTreeNodeCollectionBuilder.MiejscaPracy.Build(miejscapracyTreeView.Nodes, kpslmpracyDataSet);
                    miejscepracyTextBox.Text = "";
                    miejscapracyTreeView.Select();
                }
            }
        }

        private void miejscepracyTextBox_TextChanged(object sender, EventArgs e)
        {
            // In add mode OK stays disabled until at least one character is typed.
            buttonOK.Enabled = (miejscepracyTextBox.ReadOnly || miejscepracyTextBox.Text.Length > 0);
        }

        private void buttonUsun_Click(object sender, EventArgs e)
        {
            KPSlMPracy kpSlMPracy = null;
            TreeNode selectedNode = miejscapracyTreeView.SelectedNode;
            try
            {
                kpSlMPracy = KPSlMPracy.DajObiekt(idkategoriampracy, idmpracy);
            }
            catch { }
            if (kpSlMPracy != null)
            {
                if (refCtrl.UsuniecieZapisu(kpSlMPracy, this))
                {
                    XKPTreeNodeCollectionBuilder.MiejscaPracy.Build(miejscapracyTreeView.Nodes, kpslmpracyDataSet);
                    miejscepracyTextBox.Text = "";
                    miejscapracyTreeView.Select();
                }
            }
        }

        /// <summary>
        /// Only reachable in browse mode, so the toggle always enters add mode. Clearing the text
        /// after attaching the handler fires TextChanged when the box held text, which disables OK
        /// until the user types.
        /// </summary>
        private void buttonDopisz_Click(object sender, EventArgs e)
        {
            miejscepracyTextBox.ReadOnly = !miejscepracyTextBox.ReadOnly;
            ButtonEnableDisable();
            lastselectedNode = miejscapracyTreeView.SelectedNode;
            miejscepracyTextBox.TextChanged += new EventHandler(miejscepracyTextBox_TextChanged);
            miejscepracyTextBox.Text = "";
            miejscepracyTextBox.Select();
        }

        private void miejscapracyTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Names have the form category#id: "12#34" gives 12 and 34, "12" gives 12 and -1,
                // and an empty or non-numeric part throws and resets both to -1.
                string[] id = e.Node.Name.Split('#');
                if (id.Length > 0)
                {
                    idkategoriampracy = Convert.ToInt32(id[0]);
                }
                else
                {
                    idkategoriampracy = -1;
                }
                if (id.Length > 1)
                {
                    idmpracy = Convert.ToInt32(id[1]);
                }
                else
                {
                    idmpracy = -1;
                }
            }
            catch
            {
                idkategoriampracy = -1; idmpracy = -1;
            }
            // The ids must be set before this call because OpisMiejscaPracy reads
            // idkategoriampracy.
            opismiejscapracy = miejscepracyTextBox.Text = OpisMiejscaPracy(e.Node);
            ButtonUsunEnableDisable();
            ButtonJakoDomysleEnableDisable();
        }

        #region Koduj
        /// <summary>
        /// Enter and Escape in the text box act like OK and cancel; other keys are left unhandled
        /// for normal typing.
        /// </summary>
        private void miejscepracyTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            e.Handled = true;
            switch (e.KeyCode)
            {
                case Keys.Return:
                    buttonOK_Click(sender, e); break;
                case Keys.Escape:
                    buttonAnuluj_Click(sender, e); break;
                default:
                    e.Handled = false; break;
            }

        }

        /// <summary>
        /// Explicit interface members forward to the form's own Visible and Activate.
        /// </summary>
        bool Standardy.IBazowyWywolaniaInfraMenu.Visible { get { return Visible; } set { Visible = value; } }

        void Standardy.IBazowyWywolaniaInfraMenu.Activate()
        {
            this.Activate();
        }

        #endregion

    }


}
