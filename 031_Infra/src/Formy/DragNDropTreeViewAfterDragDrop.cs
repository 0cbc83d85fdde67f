/*
 * Callback raised after a node is dropped, with the inserted node.
 */
namespace Infra.Formy
{
    public delegate void DragNDropTreeViewAfterDragDrop(System.Windows.Forms.TreeNode dropNode, object sender);
}
