using System;

namespace Infra.Attributes
{
    /// <summary>
    /// Atrybut identyfikujący klasę wykorzystywaną do zapisu na Serwerze
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class InitUpr : Attribute
    {
    }
}
