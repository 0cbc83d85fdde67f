/*
 * Edits a tree of insurance categories loaded through the controller into the dataset and saves it
 * back in one database transaction. GetData rebuilds the tree from dataset rows, and each node's
 * Tag carries a KodNazwa holding the code, name, description and the code the row was loaded with
 * (PoprzKod). The edit button unlocks the text boxes, drag and drop and the add and remove
 * buttons, and starts a list of removed nodes. The finish button validates the tree, deletes the
 * removed rows, updates or inserts every remaining node, then reloads from the database.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infra.Zentenor.KategorieUbezpieczeniowe
{
	public partial class FrmKategorieUbezpieczenioweEdycja : Form
	{
		private CntrlKategorieUbezpieczeniowe cntrl;
		private Infra.Bezpieczenstwo.Uprawnienia upr;
		/// <summary>
		/// Nodes removed during the current edit session; created by btnEdit_Click and set back to
		/// null when edit mode ends.
		/// </summary>
		private List<TreeNode> doUsuniecia;

		private Infra.Formy.InteractiveToolTipContent.QuickHelpToolTip content;
		private Infra.Formy.InteractiveToolTip tltInv;

		public static readonly string ParamPokazZaproszenie = "AMKatEditInvHide";
		public static readonly string TextIntroduceToolTipContent = "Dodając węzeł, dodajesz go jako podrzędny do aktualnie zaznaczonego. By zmienić hierarchię poziomów, po prostu złap dany węzeł i przeciągnij go w porządane miejsce.";

		public FrmKategorieUbezpieczenioweEdycja(CntrlKategorieUbezpieczeniowe cntrl, Infra.Bezpieczenstwo.Uprawnienia upr)
		{
			InitializeComponent();
			this.upr = upr;
			this.cntrl = cntrl;


			// The tooltip objects are only created at run time, so in the designer content and
			// tltInv stay null.
			Boolean isDesignMode = (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime ||
							 this.DesignMode);
			if (!isDesignMode)
			{
				content = new Formy.InteractiveToolTipContent.QuickHelpToolTip(ParamPokazZaproszenie, upr, TextIntroduceToolTipContent, false);
				content.CloseClicked += new EventHandler(Content_CloseClicked);
				content.ShowMoreClicked += new EventHandler(Content_ShowMoreClicked);
				tltInv = new Infra.Formy.InteractiveToolTip();
			}
		}

		private void Content_ShowMoreClicked(object sender, EventArgs e)
		{
			HideInvitation();
			System.Diagnostics.Process.Start("http://vendor.example/Pomoc/AutoFormFill");
		}

		private void Content_CloseClicked(object sender, EventArgs e)
		{
			HideInvitation();
		}

		private void PokazZaproszenie()
		{
			Infra.Automaty.UtilParams param = Infra.Automaty.UtilParams.DajObiekt(upr.Login, ParamPokazZaproszenie);
			// The invitation is shown when the user has no stored parameter under this name or its
			// value is the text "False".
			if (param == null || param.wartosc == Boolean.FalseString)
			{
				ShowInvitation();
			}
		}

		void ShowInvitation()
		{
			tltInv.Show(content, this);
		}

		void HideInvitation()
		{
			tltInv.Hide();
		}

		/// <summary>
		/// Clearing both the table and the tree first means a reload discards any unsaved edits in
		/// the tree.
		/// </summary>
		public void GetData()
		{
			ds.AMKatUbezp.Clear();
			cntrl.GetDataEdycja(ds);
			trvKategorie.Nodes.Clear();

			for (int i = 0; i < ds.AMKatUbezp.Count; i++)
			{
				TreeNode ot = new TreeNode();
				KodNazwa kn = new KodNazwa();
				ot.Tag = kn;
				kn.Kod = ds.AMKatUbezp[i].Kod;
				// PoprzKod keeps the code as loaded, so saving can find the existing row even
				// after the user edits Kod; nodes added in the form never set it.
				kn.PoprzKod = ds.AMKatUbezp[i].Kod;
				kn.Nazwa = ds.AMKatUbezp[i].Nazwa;
				kn.Opis = ds.AMKatUbezp[i].Opis;

				ot.Text = WyliczOpis(ot);

				if (ds.AMKatUbezp[i].IsOjciecNull())
				{
					trvKategorie.Nodes.Add(ot);
				}
				else
				{
					// A child is attached to the first node already in the tree whose code equals
					// its parent code, so a parent row must come before its children in the table;
					// a row whose parent is not yet in the tree is not added at all.
					List<TreeNode> l = AsList();
					for (int j = 0; j < l.Count; j++)
					{
						if ((l[j].Tag as KodNazwa).Kod == ds.AMKatUbezp[i].Ojciec)
						{
							l[j].Nodes.Add(ot);
							break;
						}
					}
				}
			}
			trvKategorie.ExpandAll();
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			TreeNode to = new TreeNode();
			KodNazwa kn = new KodNazwa();
			if (trvKategorie.SelectedNode == null)
			{
				trvKategorie.Nodes.Add(to);
			}
			else
			{
				trvKategorie.SelectedNode.Nodes.Add(to);
				trvKategorie.SelectedNode.Expand();
			}
			to.Tag = kn;
			// The tree node is added before its code is computed, so this new node is in the list
			// WyliczKod scans.
			kn.Kod = WyliczKod(to);
			kn.Nazwa = "Nowy Wezel";
			kn.Opis = "";

			to.Text = WyliczOpis(to);
			trvKategorie.SelectedNode = to;
		}

		private void trvKategorie_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (trvKategorie.SelectedNode != null)
			{
				KodNazwa kn = trvKategorie.SelectedNode.Tag as KodNazwa;
				txtKod.Text = kn.Kod;
				txtNazwa.Text = kn.Nazwa;
				txtOpis.Text = kn.Opis;
			}
			else
			{
				txtKod.Text = "";
				txtNazwa.Text = "";
				txtOpis.Text = "";
			}
		}

		/// <summary>
		/// Builds the label shown in the tree, e.g. name "Auto" with code "4" gives "Auto (4)".
		/// </summary>
		private string WyliczOpis(TreeNode node)
		{
			KodNazwa kn = node.Tag as KodNazwa;
			return kn.Nazwa + " (" + kn.Kod + ")";
		}

		/// <summary>
		/// Returns one more than the largest code in the whole tree as read by GetKodAsInt, e.g.
		/// codes 3, 7 and 12 give "13"; an empty tree gives "1".
		/// </summary>
		private string WyliczKod(TreeNode node)
		{
			int maxKod = 0;
			List<TreeNode> ls = AsList();
			for (int i = 0; i < ls.Count; i++)
			{
				int nKod = (ls[i].Tag as KodNazwa).GetKodAsInt();
				if (nKod > maxKod)
				{
					maxKod = nKod;
				}
			}

			return (maxKod + 1).ToString();
		}

		private int GetMaxKod(TreeNode node)
		{
			int max = 0;
			for (int i = 0; i < node.Nodes.Count; i++)
			{
				int km = (node.Nodes[i].Tag as KodNazwa).GetKodAsInt();
				if (km > max)
				{
					max = km;
				}
				km = GetMaxKod(node.Nodes[i]);
				if (km > max)
				{
					max = km;
				}
			}
			return max;
		}

		/// <summary>
		/// Entering edit mode; btnEdit being disabled is what FormClosing uses to detect unsaved
		/// editing.
		/// </summary>
		private void btnEdit_Click(object sender, EventArgs e)
		{
			trvKategorie.DozwolonePrzeciaganie = true;
			trvKategorie.DozwolonePrzenoszenie = true;
			txtKod.ReadOnly = false;
			txtNazwa.ReadOnly = false;
			txtOpis.ReadOnly = false;
			btnEdit.Enabled = false;
			btnKoniec.Enabled = true;
			btnAdd.Enabled = true;
			btnRemove.Enabled = true;
			doUsuniecia = new List<TreeNode>();
			Infra.Automaty.InfraToastNotifier.Informacja("Włączono tryb edycji", "");
			PokazZaproszenie();
		}

		private void btnKoniec_Click(object sender, EventArgs e)
		{
			// Yes saves and leaves edit mode, No leaves edit mode and reloads without saving,
			// Cancel keeps editing.
			var zapisac = Infra.Standardy.OknaDialogowe.CzyZapisacZmiany(this);
			switch (zapisac)
			{
				case DialogResult.Yes:
					{
						try
						{
							if (!SprawdzDrzewo())
							{
								Infra.Automaty.InfraToastNotifier.Blad("Drzewo kategorii zawiera błędy. Proszę poprawić.", "");
								// Validation failure returns before opening the connection, so the
								// form stays in edit mode with the tree unchanged.
								return;
							}
							upr.DajDostepBd().OtworzPolaczenie();
							upr.DajDostepBd().OtworzTransakcje();

							// Deletions run before updates and inserts within the same
							// transaction; only removed nodes that came from the database
							// (non-empty PoprzKod) are deleted.
							for (int i = 0; i < doUsuniecia.Count; i++)
							{
								String pKod = ((KodNazwa)doUsuniecia[i].Tag).PoprzKod;
								if (pKod != null && pKod != "")
								{
									KodNazwa kn = doUsuniecia[i].Tag as KodNazwa;
									TreeNode tnOjca = doUsuniecia[i].Parent;
									int poz = 0;
									String ojciec = tnOjca==null ? null : ((KodNazwa)(tnOjca.Tag)).Kod;

									var usunAM = new AMKatUbezp(Infra.Zentenor.WyborRoku.CntrlWyborRoku.Rok, kn.Kod, poz, kn.Nazwa, ojciec, kn.Opis, upr.Login, DateTime.Now);
									usunAM.Usun(kn.PoprzKod);
								}
							}

							List<TreeNode> newDrzewo = AsList();
							for (int i = 0; i < newDrzewo.Count; i++)
							{
								KodNazwa kn = newDrzewo[i].Tag as KodNazwa;
								TreeNode tnOjca = newDrzewo[i].Parent;
								// Level is the depth in the tree: 0 for roots, 1 for their
								// children, and so on.
								int poz = newDrzewo[i].Level;
								String ojciec = tnOjca==null ? null : ((KodNazwa)(tnOjca.Tag)).Kod;

								var pushAM = new AMKatUbezp(Infra.Zentenor.WyborRoku.CntrlWyborRoku.Rok, kn.Kod, poz, kn.Nazwa, ojciec, kn.Opis, upr.Login, DateTime.Now);
								// Nodes loaded from the database are updated by their original
								// code; nodes created in the form are inserted.
								if (kn.PoprzKod != null && kn.PoprzKod != "")
								{
									pushAM.Modyfikuj(kn.PoprzKod);
								}
								else
								{
									pushAM.Dopisz();
								}
							}

							upr.DajDostepBd().ZamknijTransakcje(true);
							upr.DajDostepBd().ZamknijPolaczenie();
						}
						catch (Exception ex)
						{
							// Any failure rolls back the whole transaction and returns, keeping
							// edit mode and the current tree so the user can try again.
							upr.DajDostepBd().ZamknijTransakcje(false);
							upr.DajDostepBd().ZamknijPolaczenie();
							Standardy.OknaDialogowe.ErrorSzablon("Wystąpiły błędy podczas zapisywania drzewa kategorii. Proszę spróbować ponownie", "Błąd", this, ex);
							return;
						}
						break;
					}
				case DialogResult.Cancel: return;
				case DialogResult.No:
					{
						doUsuniecia = null;
						break;
					}
			}
			trvKategorie.DozwolonePrzeciaganie = false;
			trvKategorie.DozwolonePrzenoszenie = false;
			txtKod.ReadOnly = true;
			txtNazwa.ReadOnly = true;
			txtOpis.ReadOnly = true;
			btnEdit.Enabled = true;
			btnKoniec.Enabled = false;
			btnAdd.Enabled = false;
			btnRemove.Enabled = false;
			doUsuniecia = null;
			Infra.Automaty.InfraToastNotifier.Informacja("Zamknięto tryb edycji", "");
			GetData();
		}

		/// <summary>
		/// The tree is accepted only when every node has a non-empty code that appears exactly
		/// once.
		/// </summary>
		private bool SprawdzDrzewo()
		{
			List<TreeNode> l = AsList();
			for (int i = 0; i < l.Count; i++)
			{
				KodNazwa kn = l[i].Tag as KodNazwa;
				if (SprawdzKod(kn.Kod) > 1 || kn.Kod == null || kn.Kod == "" || kn.Nazwa == "" || kn.Nazwa == "")
				{
					return false;
				}
			}
			return true;
		}

		private void txtKod__CustomValidation(object sender, Infra.Formy.CustomValidationEventArgs e)
		{
			int km = SprawdzKod(txtKod.Text);
			// The count includes the selected node itself, so one match is an error only when it
			// belongs to another node; two or more matches are always an error.
			if ((km == 1 && txtKod.Text != ((KodNazwa)trvKategorie.SelectedNode.Tag).Kod) || km > 1)
			{
				e.CriticalError = true;
				e.ErrorMessage = "Kod już istnieje";
			}
		}

		/// <summary>
		/// Counts how many nodes in the tree carry exactly this code.
		/// </summary>
		private int SprawdzKod(String kod)
		{
			int k = 0;
			List<TreeNode> l = AsList();
			for (int i = 0; i < l.Count; i++)
			{
				if ((l[i].Tag as KodNazwa).Kod == kod)
				{
					k++;
				}
			}
			return k;
		}

		private void txtKod_TextChanged(object sender, EventArgs e)
		{
			// Empty text and text equal to the stored value are ignored, so AfterSelect filling
			// the boxes changes nothing and clearing a box does not blank the node's value.
			if (trvKategorie.SelectedNode != null && txtKod.Text != "" && txtKod.Text != ((KodNazwa)trvKategorie.SelectedNode.Tag).Kod)
			{
				((KodNazwa)trvKategorie.SelectedNode.Tag).Kod = txtKod.Text;
				trvKategorie.SelectedNode.Text = WyliczOpis(trvKategorie.SelectedNode);
			}
		}

		private void txtNazwa_TextChanged(object sender, EventArgs e)
		{
			if (trvKategorie.SelectedNode != null && txtNazwa.Text != "" && txtNazwa.Text != ((KodNazwa)trvKategorie.SelectedNode.Tag).Nazwa)
			{
				((KodNazwa)trvKategorie.SelectedNode.Tag).Nazwa = txtNazwa.Text;
				trvKategorie.SelectedNode.Text = WyliczOpis(trvKategorie.SelectedNode);
			}
		}

		private void trvKategorie_MouseDown(object sender, MouseEventArgs e)
		{
			if (trvKategorie.SelectedNode == null)
			{
				txtKod.Text = "";
				txtNazwa.Text = "";
			}
		}

		private void FrmKategorieUbezpieczenioweEdycja_Load(object sender, EventArgs e)
		{
			infraFormExtender1.ExtendForm();
			GetData();
		}

		/// <summary>
		/// Returns every node in depth-first pre-order: each node comes before its children, and
		/// roots in display order.
		/// </summary>
		public List<TreeNode> AsList()
		{
			List<TreeNode> lista = new List<TreeNode>();
			for (int i = 0; i < trvKategorie.Nodes.Count; i++)
			{
				lista.Add(trvKategorie.Nodes[i]);
				WalkTree(lista, trvKategorie.Nodes[i]);
			}
			return lista;
		}

		private void WalkTree(List<TreeNode> lista, TreeNode trvKategorie)
		{
			for (int i = 0; i < trvKategorie.Nodes.Count; i++)
			{
				lista.Add(trvKategorie.Nodes[i]);
				WalkTree(lista, trvKategorie.Nodes[i]);
			}
		}

		private void btnRemove_Click(object sender, EventArgs e)
		{
			if (trvKategorie.SelectedNode != null)
			{
				bool usuwac = false;
				TreeNode t = trvKategorie.SelectedNode;
				if (t.Nodes.Count > 0)
				{
					if (Infra.Standardy.OknaDialogowe.QuestionSzablon("Węzeł posiada dalsze rozgałęzienia. Usunięcie go usunie także dalsze rozgałęzienia. Usunąć?", "Uwaga", this) == System.Windows.Forms.DialogResult.No)
					{
						return;
					}
					else
					{
						usuwac = true;
						// Descendants are queued before the selected node itself, so each of them
						// is also deleted when the tree is saved.
						WalkTree(doUsuniecia, t);
						doUsuniecia.Add(t);
					}
				}
				else
				{
					usuwac = true;
					doUsuniecia.Add(t);
				}
				if (usuwac)
				{
					// Uses the node's parent collection when it has one, otherwise the tree's root
					// collection.
					if (trvKategorie.SelectedNode.Parent != null)
					{
						trvKategorie.SelectedNode.Parent.Nodes.Remove(trvKategorie.SelectedNode);
					}
					else
					{
						trvKategorie.Nodes.Remove(trvKategorie.SelectedNode);
					}
				}
			}
		}

		private void txtOpis_TextChanged(object sender, EventArgs e)
		{
			// Only the stored description changes here; the tree label shows just the name and
			// code, so it is not recomputed.
			if (trvKategorie.SelectedNode != null && txtOpis.Text != "" && txtOpis.Text != ((KodNazwa)trvKategorie.SelectedNode.Tag).Opis)
			{
				((KodNazwa)trvKategorie.SelectedNode.Tag).Opis = txtOpis.Text;
			}
		}

		private void FrmKategorieUbezpieczenioweEdycja_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Asks only for closes the user starts during edit mode; answering No cancels the
			// close and keeps the edits.
			if (!btnEdit.Enabled && e.CloseReason == CloseReason.UserClosing)
			{
				if (Infra.Standardy.OknaDialogowe.QuestionSzablon("Jesteś w trybie edycji. Zamknięcie okna bez zamknięcia trybu edycji spowoduje utratę wprowadzonych zmian. Kontynuować?", "Uwaga", this) == System.Windows.Forms.DialogResult.No)
				{
					e.Cancel = true;
				}
			}
		}
	}
}
