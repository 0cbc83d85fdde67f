/*
 * Saves a TreeView to an XML file and loads one back: a root Menu element holds nested Node
 * elements, each with a Text attribute and whatever attributes the node's ITagClass data writes.
 * Writing recurses through ZapiszWezel in tree order. Reading moves the reader forward and keeps a
 * stack of parent collections, so the nesting of Node elements becomes the nesting of TreeNodes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Infra.Xml
{
    /// <summary>
    /// Zapis i odczyt drzewa (menu) w XML: element główny Menu, w nim zagnieżdżone elementy Node
    /// z atrybutem Text (opis węzła) i atrybutami danych węzła (ITagClass podanego typu).
    /// </summary>
    public class Xml2TreeView
    {
        private const string ElementGlowny = "Menu";
        private const string ElementWezla = "Node";

        private readonly Encoding kodowanie;
        private readonly Type typDanych;

        /// <param name="typDanych">Typ danych węzłów; musi implementować ITagClass i mieć konstruktor bezparametrowy.</param>
        public Xml2TreeView(Encoding kodowanie, Type typDanych)
        {
            this.kodowanie = kodowanie;
            this.typDanych = typDanych;
        }

        /// <summary>Dopisuje węzły z pliku do drzewa.</summary>
        public void ReadXML(string plik, TreeView drzewo)
        {
            using (StreamReader sr = new StreamReader(plik, kodowanie))
            using (XmlReader reader = XmlReader.Create(sr))
            {
                // The stack holds the collection to return to when a Node element closes. New
                // nodes go into biezace, which starts at the tree's top level, so a read adds to
                // nodes already in the tree.
                Stack<TreeNodeCollection> rodzice = new Stack<TreeNodeCollection>();
                TreeNodeCollection biezace = drzewo.Nodes;
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == ElementWezla)
                    {
                        TreeNode wezel = new TreeNode(reader.GetAttribute("Text") ?? "");
                        // Every node gets a new data instance. The cast throws if the type does
                        // not implement ITagClass, and CreateInstance throws if there is no
                        // parameterless constructor.
                        ITagClass dane = (ITagClass)Activator.CreateInstance(typDanych);
                        // ReadData must leave the reader on this element; if it moved the reader,
                        // the IsEmptyElement test and the nesting would go wrong.
                        dane.ReadData(reader);
                        wezel.Tag = dane;
                        biezace.Add(wezel);
                        // An empty Node element has no EndElement, so the code descends only into
                        // non-empty ones; pushing for an empty element would unbalance the stack.
                        if (!reader.IsEmptyElement)
                        {
                            rodzice.Push(biezace);
                            biezace = wezel.Nodes;
                        }
                    }
                    else if (reader.NodeType == XmlNodeType.EndElement && reader.Name == ElementWezla)
                    {
                        biezace = rodzice.Pop();
                    }
                }
            }
        }

        /// <summary>Zapisuje całe drzewo do pliku.</summary>
        public void WriteXML(string plik, TreeView drzewo)
        {
            XmlWriterSettings ustawienia = new XmlWriterSettings { Encoding = kodowanie, Indent = true };
            using (XmlWriter writer = XmlWriter.Create(plik, ustawienia))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement(ElementGlowny);
                foreach (TreeNode wezel in drzewo.Nodes)
                    ZapiszWezel(writer, wezel);
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
        }

        private void ZapiszWezel(XmlWriter writer, TreeNode wezel)
        {
            writer.WriteStartElement(ElementWezla);
            writer.WriteAttributeString("Text", wezel.Text);
            ITagClass dane = wezel.Tag as ITagClass;
            // A node whose Tag is not ITagClass is written with Text only, and reading it back
            // gives it a fresh default data object.
            if (dane != null)
                dane.WriteData(writer);
            foreach (TreeNode dziecko in wezel.Nodes)
                ZapiszWezel(writer, dziecko);
            writer.WriteEndElement();
        }
    }
}
