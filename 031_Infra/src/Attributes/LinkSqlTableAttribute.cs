using System;

namespace Infra.Attributes
{
    /// <summary>
    /// Wskazuje tabelę SQL, z której model czyta i do której zapisuje.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class LinkSqlTableAttribute : Attribute
    {
        public LinkSqlTableAttribute(string TableName)
        {
            this.TableName = TableName;
        }
        public string TableName { get; set; }
    }
}
