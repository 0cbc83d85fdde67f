using System;

namespace Infra.Attributes
{
    /// <summary>
    /// Atrybut identyfikujący klasę wykorzystywaną do odbioru Danych z serwera
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class InitDb : Attribute
    {
    }
}
