/*
 * Post-processes a serialized KEDU XmlDocument against the kedu_5_3 and xmldsig schemas embedded
 * in this assembly. Each public method attaches the schemas and validates only when the document
 * has none yet. Validation fills each node's SchemaInfo, which the recursive collectors then read
 * to pick decimal or string-like nodes. Errors reported by validation are ignored, so these
 * methods never reject a document; they only rewrite values. When the decimal method runs first,
 * as in ZUS_RCA, the string method finds the schemas already attached and relies on the SchemaInfo
 * from that earlier validation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.IO;
using Infra.GarmeTor;
using System.Reflection;

namespace Infra.KP.FormularzeZUS_2_10
{
    public class WalidacjaXML
    {
        /// <summary>
        /// Metoda pozwala przekazując dokument XML zamienić decimale
        /// na format zgodny z ZUSem
        /// </summary>
        public XmlDocument DajPoprawneLiczbyDecimal(XmlDocument dokumentXML)
        {
            // Resources are matched by the end of their name, so the prefix of the embedded
            // resource name does not matter.
            Assembly a = Assembly.GetExecutingAssembly();
            string resourceName = a.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith("kedu_5_3.xsd")); ;
            Stream schemaStreamGlowny = a.GetManifestResourceStream(resourceName);
            string resourceName1 = a.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith("xmldsig-core-schema_5.xsd"));
            Stream schemaStreamDodatkowy = a.GetManifestResourceStream(resourceName1);
            if (dokumentXML.Schemas.Count == 0)
            {
                using (XmlTextReader r = new XmlTextReader(schemaStreamGlowny)) dokumentXML.Schemas.Add(null, r);
                using (XmlTextReader r = new XmlTextReader(schemaStreamDodatkowy)) dokumentXML.Schemas.Add(null, r);
                // With a handler supplied, Validate reports schema errors to it instead of
                // throwing, and the empty handler lets validation finish while still annotating
                // nodes with their schema types.
                dokumentXML.Validate(new ValidationEventHandler(XmlDocument_ValidationEventHandler));
            }
            // The streams are needed only while the schemas are added, and they are disposed
            // whether or not the schemas were added.
            schemaStreamGlowny.Dispose();
            schemaStreamDodatkowy.Dispose();

            List<XmlNode> listaDecimali = new List<XmlNode>();
            DajListeDecimali(dokumentXML.DocumentElement, listaDecimali);

            // Each decimal node gets a dot separator and two decimals: "12,5" becomes "12.5",
            // parses, and is written as "12.50". Text that still does not parse keeps only the
            // comma replacement.
            foreach (var decimalElement in listaDecimali)
            {
                decimalElement.InnerText = decimalElement.InnerText.Replace(',', '.');
                decimal nowaWartoscDecimalna;
                if (decimal.TryParse(decimalElement.InnerText, System.Globalization.NumberStyles.Any,System.Globalization.CultureInfo.InvariantCulture, out nowaWartoscDecimalna))
                {
                    decimalElement.InnerText = nowaWartoscDecimalna.ToString("F2", System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            return dokumentXML;
        }

        private void XmlDocument_ValidationEventHandler(object sender, ValidationEventArgs e)
        {
        }

        /// <summary>
        /// Walks the element tree depth-first and adds each element whose schema type code is
        /// Decimal; a parent is added before its children, so the list follows document order.
        /// </summary>
        private void DajListeDecimali(XmlElement element, List<XmlNode> listaDecimali)
        {
            if (element.SchemaInfo != null && element.SchemaInfo.SchemaType != null)
            {
                if (element.SchemaInfo.SchemaType.TypeCode == XmlTypeCode.Decimal)
                {
                    listaDecimali.Add(element);
                }
            }
            foreach (XmlNode childElement in element.ChildNodes)
            {
                if (childElement.NodeType == XmlNodeType.Attribute)
                {
                    XmlAttribute xA = (XmlAttribute)childElement;
                    if (xA.SchemaInfo != null && xA.SchemaInfo.SchemaType != null)
                    {
                        if (xA.SchemaInfo.SchemaType.TypeCode == XmlTypeCode.Decimal)
                        {
                            listaDecimali.Add(xA);
                        }
                    }
                }
                else if (childElement.NodeType == XmlNodeType.Element)
                {
                    DajListeDecimali((XmlElement)childElement, listaDecimali);
                }
            }
        }

        /// <summary>
        /// Metoda doprowadza wszystkie stringi w dokumencie XML do zgodności ze schematem,
        /// czyli ścina zbyt długie stringi.
        /// </summary>
        public XmlDocument DajPoprawneStringi(XmlDocument dokumentXML)
        {
            Assembly a = Assembly.GetExecutingAssembly();
            string resourceName = a.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith("kedu_5_3.xsd")); ;
            Stream schemaStreamGlowny = a.GetManifestResourceStream(resourceName);
            string resourceName1 = a.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith("xmldsig-core-schema_5.xsd"));
            Stream schemaStreamDodatkowy = a.GetManifestResourceStream(resourceName1);

            if (dokumentXML.Schemas.Count==0)
            {
                using (XmlTextReader r = new XmlTextReader(schemaStreamGlowny)) dokumentXML.Schemas.Add(null, r);
                using (XmlTextReader r = new XmlTextReader(schemaStreamDodatkowy)) dokumentXML.Schemas.Add(null, r);
                dokumentXML.Validate(new ValidationEventHandler(XmlDocument_ValidationEventHandler));
            }
            schemaStreamGlowny.Dispose();
            schemaStreamDodatkowy.Dispose();
            List<XmlNode> listaStringow = new List<XmlNode>();
            DajListeStringow(dokumentXML.DocumentElement, listaStringow);

            foreach (var stringElement in listaStringow)
            {
                //na wszelki wypadek dmucham na zimne.
                if (stringElement.SchemaInfo.SchemaType.TypeCode != XmlTypeCode.String)
                    stringElement.InnerText = stringElement.InnerText.Replace(',', '.');

                // The maximum length is read from the schema type's name. The part after its last
                // underscore, if it starts with a digit, is the limit, so a type named like
                // "..._31" caps the text at 31 characters. Names without an underscore leave the
                // text unchanged.
                string innaNazwaSchema = stringElement.SchemaInfo.SchemaType.Name;
                int dlugosc = 1;
                string dlugoscString = "";
                if (innaNazwaSchema.Contains("_"))
                {
                    dlugoscString = innaNazwaSchema.Substring(innaNazwaSchema.LastIndexOf("_") + 1);
                    if (Char.IsDigit(dlugoscString[0]))
                    {
                        int.TryParse(dlugoscString, out dlugosc);
                        if (stringElement.InnerText.Length > dlugosc)
                        {
                            stringElement.InnerText=stringElement.InnerText.Substring(0,dlugosc);
                        }
                    }
                }
            }
            return dokumentXML;
        }

        /// <summary>
        /// Same walk as DajListeDecimali, but it collects String and NonNegativeInteger nodes, so
        /// numeric codes are length-capped too.
        /// </summary>
        private void DajListeStringow(XmlElement element, List<XmlNode> listaStringow)
        {
            if (element.SchemaInfo != null && element.SchemaInfo.SchemaType != null)
            {
                if (element.SchemaInfo.SchemaType.TypeCode == XmlTypeCode.String
                    || element.SchemaInfo.SchemaType.TypeCode == XmlTypeCode.NonNegativeInteger)
                {
                    listaStringow.Add(element);
                }
            }
            foreach (XmlNode childElement in element.ChildNodes)
            {
                if (childElement.NodeType == XmlNodeType.Attribute)
                {
                    XmlAttribute xA = (XmlAttribute)childElement;
                    if (xA.SchemaInfo != null && xA.SchemaInfo.SchemaType != null)
                    {
                        if (xA.SchemaInfo.SchemaType.TypeCode == XmlTypeCode.String ||
                            xA.SchemaInfo.SchemaType.TypeCode == XmlTypeCode.NonNegativeInteger)
                        {
                            listaStringow.Add(xA);
                        }
                    }
                }
                else if (childElement.NodeType == XmlNodeType.Element)
                {
                    DajListeStringow((XmlElement)childElement, listaStringow);
                }
            }
        }
    }
}
