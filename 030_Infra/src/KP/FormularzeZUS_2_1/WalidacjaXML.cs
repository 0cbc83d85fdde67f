/*
 * Rewrites the text of a serialized KEDU document so that it fits its XSD. It attaches the
 * embedded kedu_3.xsd schema and validates the document, which gives each node its schema type. It
 * then walks the element tree, collects the nodes of chosen types and edits their text in place.
 * DajPoprawneLiczbyDecimal writes decimals as two-place invariant numbers, and DajPoprawneStringi
 * cuts strings to the length carried in their type name. Each method loads the schema and
 * validates only when the document has no schema yet, so a second call on the same document uses
 * the type information left by the first call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Globalization;
using Infra.GarmeTor;

namespace Infra.KP.FormularzeZUS_2_1 {
    public class WalidacjaXML {

        public XmlDocument DajPoprawneLiczbyDecimal(XmlDocument dokumentXML) {
            Assembly asm = Assembly.GetExecutingAssembly();
            // Takes the first manifest resource whose name ends with kedu_3.xsd, so the schema
            // must be embedded in this assembly.
            string resourceName = asm.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith("kedu_3.xsd"));
            using (Stream kedu_xsd = asm.GetManifestResourceStream(resourceName))
            {
                // A document that already carries schemas is neither given the schema again nor
                // revalidated.
                if (dokumentXML.Schemas.Count == 0)
                {
                    using (XmlTextReader czytnik = new XmlTextReader(kedu_xsd))
                    {
                        dokumentXML.Schemas.Add(null, czytnik);
                    }
                    // Validation fills SchemaInfo on each node, and DajListeDecimali depends on
                    // it. Errors go to the empty handler instead of being thrown, so a document
                    // that does not match the schema is still processed.
                    dokumentXML.Validate(XmlDocument_ValidationEventHandler);
                }
            }
            List<XmlNode> decimalElList = new List<XmlNode>();
            // Collects the matching nodes into a list before changing their text, so the tree is
            // not edited while it is being walked.
            DajListeDecimali(dokumentXML.DocumentElement, decimalElList);

            foreach (XmlNode xmlNodeItem in decimalElList)
            {
                // The comma becomes a dot so that the invariant-culture parse below accepts it,
                // for example "1234,5" becomes "1234.5".
                xmlNodeItem.InnerText = xmlNodeItem.InnerText.Replace(',', '.');
                decimal d;
                if (Decimal.TryParse(xmlNodeItem.InnerText, NumberStyles.Any, CultureInfo.InvariantCulture, out d))
                {
                    // "1234.5" is written as "1234.50". Text that does not parse keeps its commas
                    // already replaced by dots.
                    xmlNodeItem.InnerText = d.ToString("F2",CultureInfo.InvariantCulture);
                }
            }
            return dokumentXML;
        }

        /// <summary>
        /// Empty on purpose, so that Validate reports no errors and throws none.
        /// </summary>
        void XmlDocument_ValidationEventHandler(object sender, ValidationEventArgs e) { }

        /// <summary>
        /// Walks the tree depth first from the given element and adds each node whose schema type
        /// has the Decimal type code.
        /// </summary>
        private void DajListeDecimali(XmlElement element, List<XmlNode> listaDecimali)
        {
            if (element.SchemaInfo != null && element.SchemaInfo.SchemaType != null && 
                element.SchemaInfo.SchemaType.TypeCode == XmlTypeCode.Decimal)
            {
                listaDecimali.Add(element);
            }
            foreach (XmlNode item in element.ChildNodes)
            {
                if (item.NodeType == XmlNodeType.Attribute)
                {
                    XmlAttribute atrybut = (XmlAttribute) item;
                    if (atrybut.SchemaInfo != null && atrybut.SchemaInfo.SchemaType != null && 
                        atrybut.SchemaInfo.SchemaType.TypeCode == XmlTypeCode.Decimal)
                    {
                        listaDecimali.Add(atrybut);
                    }
                }
                else if (item.NodeType == XmlNodeType.Element)
                {
                    DajListeDecimali((XmlElement)item, listaDecimali);
                }
            }
        }

        /// <summary>
        /// Loads and validates in the same way as DajPoprawneLiczbyDecimal. It then collects the
        /// string and nonnegative-integer nodes and cuts each one to the length taken from its
        /// schema type name.
        /// </summary>
        public XmlDocument DajPoprawneStringi(XmlDocument dokumentXML) {
            Assembly asm = Assembly.GetExecutingAssembly();
            string resourceName = asm.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith("kedu_3.xsd"));
            using (Stream kedu_xsd = asm.GetManifestResourceStream(resourceName)) {
                if (dokumentXML.Schemas.Count == 0) {
                    using (XmlTextReader czytnik = new XmlTextReader(kedu_xsd)) {
                        dokumentXML.Schemas.Add(null, czytnik);
                    }
                    dokumentXML.Validate(XmlDocument_ValidationEventHandler);
                }
            }
            List<XmlNode> stringElList = new List<XmlNode>();
            DajListeStringow(dokumentXML.DocumentElement, stringElList);

            foreach (XmlNode xmlNodeItem in stringElList) {
                // Commas are replaced with dots in nonnegative integers only; free text such as
                // names keeps its commas.
                if (xmlNodeItem.SchemaInfo.SchemaType.TypeCode != XmlTypeCode.String)
                    xmlNodeItem.InnerText = xmlNodeItem.InnerText.Replace(',', '.');
                // The type name may be null or empty for an anonymous type. Only names that
                // contain an underscore are used below.
                string xmlTypeName = xmlNodeItem.SchemaInfo.SchemaType.Name; //String_XX
                int textLen = 1;
                string textLenStr = "";
                if (xmlTypeName.Contains("_")) {
                    // Takes the text after the last underscore, for example "35" from "String_35".
                    textLenStr = xmlTypeName.Substring(xmlTypeName.LastIndexOf("_") + 1); //XX
                    // A suffix that does not start with a digit leaves the node unchanged. An
                    // empty suffix, as in a name ending in "_", throws at this index.
                    if (Char.IsDigit(textLenStr[0])) {
                        Int32.TryParse(textLenStr, out textLen);
                        // With textLen 35, a 40-character text is cut to its first 35 characters.
                        // Shorter text stays as it is.
                        if (xmlNodeItem.InnerText.Length > textLen) {
                            xmlNodeItem.InnerText = xmlNodeItem.InnerText.Substring(0, textLen);
                        }
                    }
                }
            }
            return dokumentXML;
        }

        /// <summary>
        /// Works like DajListeDecimali but collects the String and NonNegativeInteger type codes,
        /// so DajPoprawneStringi can treat both kinds.
        /// </summary>
        private void DajListeStringow(XmlElement element, List<XmlNode> listaStringow) {
            if (element.SchemaInfo != null && element.SchemaInfo.SchemaType != null) {
                if (element.SchemaInfo.SchemaType.TypeCode == XmlTypeCode.String
                    || element.SchemaInfo.SchemaType.TypeCode == XmlTypeCode.NonNegativeInteger) {
                    listaStringow.Add(element);
                }
            }
            foreach (XmlNode item in element.ChildNodes) {
                if (item.NodeType == XmlNodeType.Attribute) {
                    XmlAttribute atrybut = (XmlAttribute)item;
                    if (atrybut.SchemaInfo != null && atrybut.SchemaInfo.SchemaType != null &&
                        (atrybut.SchemaInfo.SchemaType.TypeCode == XmlTypeCode.String
                         || atrybut.SchemaInfo.SchemaType.TypeCode == XmlTypeCode.NonNegativeInteger)) {
                        listaStringow.Add(atrybut);
                    }
                }
                else if (item.NodeType == XmlNodeType.Element) {
                    DajListeStringow((XmlElement)item, listaStringow);
                }
            }
        }

    }
}
