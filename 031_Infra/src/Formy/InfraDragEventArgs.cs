using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Przeciąganie nad węzłem docelowym; CancelEvent = true nie pozwala tu upuścić.
    /// </summary>
    public class InfraDragEventArgs
    {
        public IDataObject Data { get; private set; }
        public TreeNode TargetNode { get; private set; }
        public NodeAddingMode AddingMode { get; private set; }
        public bool CancelEvent { get; set; }

        public InfraDragEventArgs(IDataObject data, TreeNode targetNode, NodeAddingMode addingMode)
        {
            Data = data;
            TargetNode = targetNode;
            AddingMode = addingMode;
        }
    }
}
