using System;

namespace Infra.Attributes
{
    /// <summary>
    /// Atrybut oznaczający, że danej właściwości ma się używać jako displayMembera
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DisplayMemberAttribute : Attribute
    {
    }
}
