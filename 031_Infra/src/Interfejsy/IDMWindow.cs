/*
 * Window contract: results through DMResultEvent, object set and read, and an error flag.
 */
using Infra.Events;

namespace Infra.Interfejsy
{
    public interface IDMWindow
    {
        event DMFormResultDelegate DMResultEvent;
        void SetModifiedObject(object obj);
        object GetNewObject();
        bool HasErrors{ get; }
    }
}
