using System.Xml;

namespace Infra.Xml
{
    /// <summary>
    /// Dane węzła drzewa (TreeNode.Tag), zapisywane przez Xml2TreeView jako atrybuty elementu węzła.
    /// </summary>
    public interface ITagClass
    {
        /// <summary>Czyta dane z atrybutów elementu, na którym stoi reader.</summary>
        void ReadData(XmlReader reader);

        /// <summary>Zapisuje dane jako atrybuty bieżącego elementu.</summary>
        void WriteData(XmlWriter writer);
    }
}
