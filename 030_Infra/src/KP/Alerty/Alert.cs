/*
 * Base for named alerts: each subclass sets Nazwa and implements Uruchom.
 */
namespace Infra.KP.Alerty
{
    public abstract class Alert
    {
        public string Nazwa { get; protected set; }

        public abstract void Uruchom();
    }
}
