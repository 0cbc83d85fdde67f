using System;

namespace Infra.Formy
{
    /// <summary>
    /// Oznacza klasę z publiczną metodą Alert, którą Infra wywołuje cyklicznie po zalogowaniu.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class InfraAlert : Attribute
    {
    }
}
