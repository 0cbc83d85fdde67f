/*
 * Message window contract: shows DMFormResultEventArgs and reports the outcome through
 * DMResultEvent.
 */
using Infra.Events;

namespace Infra.Interfejsy
{
    public interface IKomunikatyWindow
    {
        event DMFormResultDelegate DMResultEvent;
        void ShowMessage(DMFormResultEventArgs args);
    }
}
