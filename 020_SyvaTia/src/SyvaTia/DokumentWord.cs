/*
 * Fills bookmarks in a .docx template, reads a document's paragraph text and writes an empty
 * document, working on the ZIP package with SharpZipLib and on its XML parts with LINQ to XML.
 * Wypelnij reads every file entry of the template into memory, passes the main document, header
 * and footer parts through WypelnijCzesc, and then writes all entries in their original order to a
 * new archive. WypelnijCzesc replaces each filled bookmark's runs with one run built by Przebieg.
 * Tekst reads only the main document part, and Pusty writes a minimal three-part package from
 * string literals.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using ICSharpCode.SharpZipLib.Zip;

namespace SyvaTia
{
    /// <summary>
    /// Dokument Word (.docx, archiwum ZIP z XML) bez Worda: wypełnianie znaczników, czyli zakładek
    /// (w:bookmarkStart z nazwą znacznika) w treści, nagłówkach i stopkach, odczyt tekstu akapitów
    /// i pusty dokument.
    /// </summary>
    public static class DokumentWord
    {
        /// <summary>
        /// WordprocessingML main namespace; every element and attribute name below is built from
        /// it, so a part using another namespace would match nothing.
        /// </summary>
        private static readonly XNamespace W = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";

        private static bool CzescTresci(string nazwa)
        {
            // && binds tighter than ||, so EndsWith applies only to the header/footer prefixes:
            // "word/footer2.xml" qualifies, while "word/footnotes.xml" does not, because "footn"
            // differs from "foote".
            return nazwa == "word/document.xml" || (nazwa.StartsWith("word/header") || nazwa.StartsWith("word/footer")) && nazwa.EndsWith(".xml");
        }

        /// <summary>
        /// Zapisuje do pliku wynik kopię wzorca, w której tekst każdej zakładki o nazwie znacznika
        /// (bez względu na wielkość liter) zastępuje wartość znacznika; znak nowego wiersza w wartości
        /// daje złamanie wiersza. Zakładki bez wartości zostają jak są.
        /// </summary>
        public static void Wypelnij(string wzorzec, string wynik, IDictionary<string, string> znaczniki)
        {
            // Copying into a case-insensitive dictionary lets a bookmark "Nazwa" match a key
            // "NAZWA"; if the caller has two keys differing only in case, the later one wins.
            Dictionary<string, string> wartosci = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (KeyValuePair<string, string> z in znaczniki)
                wartosci[z.Key] = z.Value;

            // Parts are buffered in archive order so the output can be written only after the
            // template's ZipFile is closed.
            List<KeyValuePair<ZipEntry, byte[]>> czesci = new List<KeyValuePair<ZipEntry, byte[]>>();
            using (ZipFile zip = new ZipFile(File.OpenRead(wzorzec)))
            {
                foreach (ZipEntry e in zip)
                {
                    // Directory entries are skipped, so they do not appear in the result.
                    if (!e.IsFile)
                        continue;
                    byte[] dane;
                    using (Stream s = zip.GetInputStream(e))
                    using (MemoryStream ms = new MemoryStream())
                    {
                        s.CopyTo(ms);
                        dane = ms.ToArray();
                    }
                    // Only content parts are parsed as XML; every other entry is copied byte for
                    // byte.
                    if (CzescTresci(e.Name))
                        dane = WypelnijCzesc(dane, wartosci);
                    czesci.Add(new KeyValuePair<ZipEntry, byte[]>(e, dane));
                }
            }
            using (ZipOutputStream wy = new ZipOutputStream(File.Create(wynik)))
            {
                foreach (KeyValuePair<ZipEntry, byte[]> c in czesci)
                {
                    // A fresh entry keeps the name and timestamp, and Size is taken from the new
                    // bytes because filling changes the part's length.
                    ZipEntry nowy = new ZipEntry(c.Key.Name) { DateTime = c.Key.DateTime, Size = c.Value.Length };
                    wy.PutNextEntry(nowy);
                    wy.Write(c.Value, 0, c.Value.Length);
                    wy.CloseEntry();
                }
            }
        }

        private static byte[] WypelnijCzesc(byte[] dane, Dictionary<string, string> wartosci)
        {
            XDocument doc;
            using (MemoryStream ms = new MemoryStream(dane))
                doc = XDocument.Load(ms, LoadOptions.PreserveWhitespace);

            // ToList takes a snapshot first, because the loop removes and inserts nodes, and
            // changing the tree during a lazy Descendants walk is not allowed.
            foreach (XElement start in doc.Descendants(W + "bookmarkStart").ToList())
            {
                string nazwa = (string)start.Attribute(W + "name");
                string wartosc;
                // A bookmark with no name, or with no value for its name, is left exactly as it
                // was.
                if (nazwa == null || !wartosci.TryGetValue(nazwa, out wartosc))
                    continue;
                // The id pairs this start with its own bookmarkEnd, since bookmarks can overlap or
                // nest.
                string id = (string)start.Attribute(W + "id");
                // Runs between the start and the end of the bookmark in the same paragraph are the old text.
                List<XElement> stare = new List<XElement>();
                // Only following siblings are scanned; if no matching end is among them, every
                // later run in the same parent is collected.
                for (XNode n = start.NextNode; n != null; n = n.NextNode)
                {
                    XElement el = n as XElement;
                    if (el == null)
                        continue;
                    if (el.Name == W + "bookmarkEnd" && (string)el.Attribute(W + "id") == id)
                        break;
                    if (el.Name == W + "r")
                        stare.Add(el);
                }
                // The first old run's rPr is reused so the value keeps that run's formatting; an
                // empty bookmark gives a run without rPr.
                XElement wzor = stare.Count > 0 ? stare[0].Element(W + "rPr") : null;
                foreach (XElement el in stare)
                    el.Remove();
                // Inserted right after the start marker, so the new run sits inside the bookmark;
                // a null value becomes an empty run.
                start.AddAfterSelf(Przebieg(wartosc ?? "", wzor));
            }

            using (MemoryStream wy = new MemoryStream())
            {
                // DisableFormatting stops the serializer from adding indentation whitespace to the
                // part.
                doc.Save(wy, SaveOptions.DisableFormatting);
                return wy.ToArray();
            }
        }

        private static XElement Przebieg(string tekst, XElement formatowanie)
        {
            XElement r = new XElement(W + "r");
            if (formatowanie != null)
                r.Add(new XElement(formatowanie));
            // CRLF and lone CR are first turned into LF, so "A\r\nB\rC" splits into three lines,
            // giving t A, br, t B, br, t C; an empty string still yields one empty w:t.
            string[] wiersze = tekst.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
            for (int i = 0; i < wiersze.Length; i++)
            {
                if (i > 0)
                    r.Add(new XElement(W + "br"));
                // xml:space="preserve" keeps leading and trailing spaces of each line in Word.
                r.Add(new XElement(W + "t", new XAttribute(XNamespace.Xml + "space", "preserve"), wiersze[i]));
            }
            return r;
        }

        /// <summary>Tekst dokumentu: akapity treści w kolejności, złamania wiersza jako nowe wiersze.</summary>
        public static string Tekst(string plik)
        {
            using (ZipFile zip = new ZipFile(File.OpenRead(plik)))
            {
                // Headers and footers are not read; a package without a main document gives an
                // empty string.
                ZipEntry e = zip.GetEntry("word/document.xml");
                if (e == null)
                    return "";
                XDocument doc;
                using (Stream s = zip.GetInputStream(e))
                    doc = XDocument.Load(s, LoadOptions.PreserveWhitespace);
                StringBuilder sb = new StringBuilder();
                foreach (XElement p in doc.Descendants(W + "p"))
                {
                    // Descendants run in document order: w:t adds its text, w:tab a tab, and w:br
                    // or w:cr a line break.
                    foreach (XElement el in p.Descendants())
                    {
                        if (el.Name == W + "t")
                            sb.Append(el.Value);
                        else if (el.Name == W + "tab")
                            sb.Append('\t');
                        else if (el.Name == W + "br" || el.Name == W + "cr")
                            sb.AppendLine();
                    }
                    // Each paragraph ends with a newline, so the text ends with one and an empty
                    // paragraph gives an empty line.
                    sb.AppendLine();
                }
                return sb.ToString();
            }
        }

        /// <summary>Zapisuje pusty dokument .docx (jeden pusty akapit).</summary>
        public static void Pusty(string plik)
        {
            // Name and content pairs: the content types, the package relationship pointing at
            // word/document.xml, and a body with one empty paragraph.
            string[][] czesci =
            {
                new[] { "[Content_Types].xml", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/word/document.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml\"/></Types>" },
                new[] { "_rels/.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"word/document.xml\"/></Relationships>" },
                new[] { "word/document.xml", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><w:document xmlns:w=\"" + W.NamespaceName + "\"><w:body><w:p/></w:body></w:document>" }
            };
            using (ZipOutputStream wy = new ZipOutputStream(File.Create(plik)))
            {
                foreach (string[] c in czesci)
                {
                    // Encoding.UTF8.GetBytes writes no byte order mark; the bytes match the
                    // declared UTF-8 encoding.
                    byte[] dane = Encoding.UTF8.GetBytes(c[1]);
                    wy.PutNextEntry(new ZipEntry(c[0]) { Size = dane.Length });
                    wy.Write(dane, 0, dane.Length);
                    wy.CloseEntry();
                }
            }
        }
    }
}
