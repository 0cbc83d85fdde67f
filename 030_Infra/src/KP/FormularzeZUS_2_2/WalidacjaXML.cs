/*
 * Uses the embedded KEDU and XML-signature schemas to give each node of a serialized document its
 * schema type, then corrects values by that type. DajPoprawneLiczbyDecimal rewrites decimal nodes
 * that parse, using a dot and two decimal places. DajPoprawneStringi cuts string and non-negative
 * integer values to a length encoded in their type name. Both methods attach the schemas and
 * validate only when the document has none yet. They then collect matching nodes by a recursive
 * walk, edit them in place and return the same document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Reflection;
using System.Globalization;
using System.IO;

namespace Infra.KP.FormularzeZUS_2_2
{
    public class WalidacjaXML
    {
        public XmlDocument DajPoprawneLiczbyDecimal(XmlDocument dokumentXML)
        {
            Assembly thisExe;
            thisExe = System.Reflection.Assembly.GetExecutingAssembly();
            // Schemas are found by name suffix among the embedded resources, so the resource's
            // namespace prefix does not matter; the first match is used.
            string nazwaZasobu = thisExe.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith("kedu_4.xsd"));
            Stream tfile = thisExe.GetManifestResourceStream(nazwaZasobu);
            string nazwaZasobuXmlDSig = thisExe.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith("xmldsig-core-schema.xsd"));
            Stream xmlDsig = thisExe.GetManifestResourceStream(nazwaZasobuXmlDSig);

            // Schemas are attached and the document validated only once per document. Validation
            // stores a schema type on each node, which the walk below reads, and a second call on
            // the same document reuses it.
            if (dokumentXML.Schemas.Count == 0)
            {
                dokumentXML.Schemas.Add(null, new XmlTextReader(tfile));
                dokumentXML.Schemas.Add(null, new XmlTextReader(xmlDsig));
                dokumentXML.Validate(new ValidationEventHandler(XmlDocument_ValidationEventHandler));

            }
            // Both streams are closed here, whether or not they were read.
            tfile.Dispose();
            xmlDsig.Dispose();

            List<XmlNode> listaDecimali = new List<XmlNode>();
            DajListeDecimali(dokumentXML.DocumentElement, listaDecimali);
            foreach (XmlNode node in listaDecimali)
            {
                // Commas become dots before parsing with the invariant culture, so 1234,5 ends as
                // 1234.50. Text that still does not parse keeps its dots and is left otherwise
                // unchanged.
                node.InnerText = node.InnerText.Replace(',', '.');
                decimal test;
                if (decimal.TryParse(node.InnerText, NumberStyles.Any, CultureInfo.InvariantCulture, out test))
                    node.InnerText = test.ToString("F2", CultureInfo.InvariantCulture);
            }
            return dokumentXML;
        }
        /// <summary>
        /// Does nothing, so validation errors neither stop processing nor get reported.
        /// </summary>
        private void XmlDocument_ValidationEventHandler(object sender, ValidationEventArgs e)
        {

        }
        /// <summary>
        /// Walks the tree depth first, adding each element before its descendants, so the list
        /// follows document order.
        /// </summary>
        private void DajListeDecimali(XmlElement element, List<XmlNode> listaDecimali)
        {
            if (element.SchemaInfo != null)
            {
                if (element.SchemaInfo.SchemaType != null)
                    if (element.SchemaInfo.SchemaType.TypeCode == XmlTypeCode.Decimal)
                    {
                        listaDecimali.Add(element);
                    }
            }

            foreach (XmlNode allChildElements in element.ChildNodes)
            {
                if (allChildElements.NodeType == XmlNodeType.Attribute)
                {
                    XmlAttribute childElement = ((XmlAttribute)allChildElements);
                    if (childElement.SchemaInfo != null)
                        if (childElement.SchemaInfo.SchemaType != null)
                            if (childElement.SchemaInfo.SchemaType.TypeCode == XmlTypeCode.Decimal)
                            {
                                listaDecimali.Add(childElement);
                            }
                }
                else
                    if (allChildElements.NodeType == XmlNodeType.Element)
                    {
                        XmlElement childElement = ((XmlElement)allChildElements);
                        DajListeDecimali(childElement, listaDecimali);
                    }
            }
        }

        public XmlDocument DajPoprawneStringi(XmlDocument dokumentXML)
        {
            Assembly thisExe;
            thisExe = System.Reflection.Assembly.GetExecutingAssembly();
            string nazwaZasobu = thisExe.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith("kedu_4.xsd"));
            Stream tfile = thisExe.GetManifestResourceStream(nazwaZasobu);
            string nazwaZasobuXmlDSig = thisExe.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith("xmldsig-core-schema.xsd"));
            Stream xmlDsig = thisExe.GetManifestResourceStream(nazwaZasobuXmlDSig);

            if (dokumentXML.Schemas.Count == 0)
            {
                dokumentXML.Schemas.Add(null, new XmlTextReader(tfile));
                dokumentXML.Schemas.Add(null, new XmlTextReader(xmlDsig));
                dokumentXML.Validate(new ValidationEventHandler(XmlDocument_ValidationEventHandler));
            }
            tfile.Dispose();
            xmlDsig.Dispose();

            List<XmlNode> listaStringow = new List<XmlNode>();
            DajListeStringow(dokumentXML.DocumentElement, listaStringow);
            // NonNegativeInteger values get the same comma-to-dot replacement as decimals; string
            // values keep their commas.
            foreach (XmlNode node in listaStringow)
            {
                if (node.SchemaInfo.SchemaType.TypeCode != XmlTypeCode.String)
                    node.InnerText = node.InnerText.Replace(',', '.');
                // The maximum length comes from the digits after the last underscore in the schema
                // type name. For example, a type named t_X_40 cuts longer text to 40 characters. A
                // name without an underscore, or with a suffix not starting with a digit, leaves
                // the text alone.
                var dd = node.SchemaInfo.SchemaType.Name;
                int maxLength = 1;
                var typ = "";
                if (dd.Contains("_"))
                {
                    typ = dd.Substring(dd.LastIndexOf("_") + 1);
                    if (Char.IsDigit(typ[0]))
                    {
                        int.TryParse(typ, out maxLength);
                        if (node.InnerText.Length > maxLength)
                            node.InnerText = node.InnerText.Substring(0, maxLength);
                    }
                }
            }
            return dokumentXML;
        }

        /// <summary>
        /// Same depth-first walk as DajListeDecimali, but it collects string and non-negative
        /// integer nodes.
        /// </summary>
        private void DajListeStringow(XmlElement element, List<XmlNode> listaStringow)
        {
            if (element.SchemaInfo != null && element.SchemaInfo.SchemaType != null)
            {
                if (element.SchemaInfo.SchemaType.TypeCode == XmlTypeCode.String || element.SchemaInfo.SchemaType.TypeCode == XmlTypeCode.NonNegativeInteger)
                {
                    listaStringow.Add(element);
                }
            }

            foreach (XmlNode allChildElements in element.ChildNodes)
            {
                if (allChildElements.NodeType == XmlNodeType.Attribute)
                {
                    XmlAttribute childElement = ((XmlAttribute)allChildElements);
                    if (childElement.SchemaInfo != null && childElement.SchemaInfo.SchemaType != null)
                        if (childElement.SchemaInfo.SchemaType.TypeCode == XmlTypeCode.String || childElement.SchemaInfo.SchemaType.TypeCode == XmlTypeCode.NonNegativeInteger)
                        {
                            listaStringow.Add(childElement);
                        }
                }
                else
                    if (allChildElements.NodeType == XmlNodeType.Element)
                    {
                        XmlElement childElement = ((XmlElement)allChildElements);
                        DajListeStringow(childElement, listaStringow);
                    }
            }
        }
    }
}
