namespace Infra.Formy
{
    /// <summary>
    /// Początek przeciągania węzła; CancelEvent = true nie pozwala go przeciągnąć.
    /// </summary>
    public class InfraItemDragEventArgs
    {
        public System.Windows.Forms.TreeNode DraggedNode { get; private set; }
        public bool CancelEvent { get; set; }

        public InfraItemDragEventArgs(System.Windows.Forms.TreeNode draggedNode)
        {
            DraggedNode = draggedNode;
        }
    }
}
