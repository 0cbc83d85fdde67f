using System;

namespace Infra.Attributes
{
    /// <summary>
    /// Atrybut oznaczający ID w KEY-VALUE elemenatach
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ValueMemberAttribute : Attribute
    {
    }
}
