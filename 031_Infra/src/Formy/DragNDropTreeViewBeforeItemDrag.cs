/*
 * Callback raised before a drag starts; it may cancel through args.
 */
namespace Infra.Formy
{
    public delegate void DragNDropTreeViewBeforeItemDrag(InfraItemDragEventArgs args, object sender);
}
