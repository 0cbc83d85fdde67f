/*
 * Handler signature for window results, carrying DMFormResultEventArgs with result and warnings.
 */
namespace Infra.Events
{
    public delegate void DMFormResultDelegate(DMFormResultEventArgs e);
}
