using System;

namespace Infra.Attributes
{
    /// <summary>
    /// Atrybut identyfikujący pole używane do filtrowania danych
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class SearchMemberAttribute : Attribute
    {
    }
}
