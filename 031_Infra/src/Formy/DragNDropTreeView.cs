/*
 * Lets tree nodes be dragged out of this TreeView and dropped into it. DozwolonePrzeciaganie gates
 * the start of a drag; DozwolonePrzenoszenie together with TrybPrzenoszenia gates drops.
 * OnItemDrag stores the node in a DataObject under a fixed format name, unless BeforeItemDrag
 * cancels it. OnDragOver and OnDragDrop both call CzyMoznaUpuscic, so BeforeDragOver handlers run
 * repeatedly while the pointer moves and once more at the drop. CzyKopia chooses between copy and
 * move from the mode, and Tryb uses the key state to choose between replacing the target and
 * adding a child.
 */
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Drzewo, którego węzły można przeciągać (DozwolonePrzeciaganie) i upuszczać w nim
    /// (DozwolonePrzenoszenie), według TrybPrzenoszenia. Upuszczenie z wciśniętym Ctrl zastępuje węzeł
    /// docelowy (NodeAddingMode.Replace), bez niego dodaje upuszczony węzeł jako dziecko.
    /// </summary>
    public class DragNDropTreeView : TreeView
    {
        /// <summary>
        /// Format key under which the dragged TreeNode is stored and read back; storing and reading
        /// must use the same string.
        /// </summary>
        private const string FormatWezla = "System.Windows.Forms.TreeNode";

        public bool DozwolonePrzeciaganie { get; set; }
        public bool DozwolonePrzenoszenie { get; set; }
        public TrybyPrzenoszenia TrybPrzenoszenia { get; set; }

        public event DragNDropTreeViewBeforeItemDrag BeforeItemDrag;
        public event DragNDropTreeViewBeforeDragOver BeforeDragOver;
        public event DragNDropTreeViewAfterDragDrop AfterDragDrop;

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            TreeNode wezel = e.Item as TreeNode;
            if (!DozwolonePrzeciaganie || wezel == null)
                return;
            InfraItemDragEventArgs args = new InfraItemDragEventArgs(wezel);
            // Handlers may set CancelEvent to stop the drag before DoDragDrop starts.
            BeforeItemDrag?.Invoke(args, this);
            if (args.CancelEvent)
                return;
            DataObject dane = new DataObject();
            dane.SetData(FormatWezla, wezel);
            DoDragDrop(dane, DragDropEffects.Move | DragDropEffects.Copy);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            e.Effect = CzyMoznaUpuscic(e) ? (CzyKopia(e) ? DragDropEffects.Copy : DragDropEffects.Move) : DragDropEffects.None;
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            if (!CzyMoznaUpuscic(e))
                return;
            TreeNode zrodlo = (TreeNode)e.Data.GetData(FormatWezla);
            TreeNode cel = WezelPod(e);
            // In copy mode a clone is inserted. In move mode the node itself is detached first,
            // because a TreeNode can belong to only one collection; UsunOryginal also removes the
            // source after a copy.
            TreeNode upuszczony = CzyKopia(e) ? (TreeNode)zrodlo.Clone() : zrodlo;
            if (upuszczony == zrodlo || TrybPrzenoszenia == TrybyPrzenoszenia.UsunOryginal)
                zrodlo.Remove();
            // A drop on empty space appends the node at the root level.
            if (cel == null)
            {
                Nodes.Add(upuszczony);
            }
            else if (Tryb(e) == NodeAddingMode.Replace)
            {
                TreeNodeCollection miejsce = cel.Parent == null ? Nodes : cel.Parent.Nodes;
                // The index is read before the target is removed, so the dropped node takes its
                // exact position.
                int indeks = cel.Index;
                cel.Remove();
                miejsce.Insert(indeks, upuszczony);
            }
            else
            {
                cel.Nodes.Add(upuszczony);
                cel.Expand();
            }
            SelectedNode = upuszczony;
            AfterDragDrop?.Invoke(upuszczony, this);
        }

        private bool CzyMoznaUpuscic(DragEventArgs e)
        {
            // A drop is refused when moving is off, the mode is Brak, or the data holds no node
            // under FormatWezla.
            if (!DozwolonePrzenoszenie || TrybPrzenoszenia == TrybyPrzenoszenia.Brak || !e.Data.GetDataPresent(FormatWezla, true))
                return false;
            TreeNode zrodlo = (TreeNode)e.Data.GetData(FormatWezla);
            TreeNode cel = WezelPod(e);
            // Drzewo mode accepts only nodes that come from this same tree.
            if (TrybPrzenoszenia == TrybyPrzenoszenia.Drzewo && zrodlo.TreeView != this)
                return false;
            // A node cannot be dropped onto itself or into its own subtree.
            for (TreeNode w = cel; w != null; w = w.Parent)
                if (w == zrodlo)
                    return false;
            // Handlers see the data, the target node (null over empty space) and the mode chosen
            // by the Ctrl key, and can veto the drop.
            InfraDragEventArgs args = new InfraDragEventArgs(e.Data, cel, Tryb(e));
            BeforeDragOver?.Invoke(args, this);
            return !args.CancelEvent;
        }

        private bool CzyKopia(DragEventArgs e)
        {
            TreeNode zrodlo = (TreeNode)e.Data.GetData(FormatWezla);
            switch (TrybPrzenoszenia)
            {
                case TrybyPrzenoszenia.Przenoszenie:
                case TrybyPrzenoszenia.Drzewo:
                    return false;
                case TrybyPrzenoszenia.Wszystkie:
                    // Wszystkie copies nodes that come from another tree and moves nodes within
                    // this one.
                    return zrodlo.TreeView != this;
                // Every other mode copies; with UsunOryginal, OnDragDrop then removes the source.
                default:
                    return true;
            }
        }

        private TreeNode WezelPod(DragEventArgs e)
        {
            // e.X and e.Y are screen coordinates, so they are converted to client coordinates
            // before hit-testing.
            return GetNodeAt(PointToClient(new System.Drawing.Point(e.X, e.Y)));
        }

        private static NodeAddingMode Tryb(DragEventArgs e)
        {
            // Bit 8 of KeyState is the Ctrl key: with Ctrl held the drop replaces the target,
            // otherwise the node becomes its child.
            return (e.KeyState & 8) != 0 ? NodeAddingMode.Replace : NodeAddingMode.AddChild;
        }
    }
}
