/*
 * Callback raised before a drop; it may cancel through args.
 */
namespace Infra.Formy
{
    public delegate void DragNDropTreeViewBeforeDragOver(InfraDragEventArgs args, object sender);
}
