/*
 * Builds minimal .docx packages with SharpZipLib, containing only a content-types part and
 * word/document.xml, and reads that part back as text so tests can inspect the XML produced from
 * them.
 */
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;

namespace Infra.Tests.SyvaTia
{
    /// <summary>Builds small .docx templates whose markers are Word bookmarks.</summary>
    internal static class WzorzecWord
    {
        public const string W = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";

        /// <summary>
        /// Returns a bookmark around one bold run holding the placeholder text. The id ties
        /// bookmarkStart to bookmarkEnd, so each bookmark in one document needs its own id.
        /// </summary>
        public static string Zakladka(int id, string nazwa, string staryTekst)
        {
            return "<w:bookmarkStart w:id=\"" + id + "\" w:name=\"" + nazwa + "\"/><w:r><w:rPr><w:b/></w:rPr><w:t>" + staryTekst
                + "</w:t></w:r><w:bookmarkEnd w:id=\"" + id + "\"/>";
        }

        public static void Zapisz(string plik, string trescBody)
        {
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(plik)))
            {
                Dodaj(zip, "[Content_Types].xml", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"xml\" ContentType=\"application/xml\"/></Types>");
                Dodaj(zip, "word/document.xml", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><w:document xmlns:w=\"" + W + "\"><w:body>" + trescBody + "</w:body></w:document>");
            }
        }

        private static void Dodaj(ZipOutputStream zip, string nazwa, string tresc)
        {
            // Entries are written as UTF-8, matching the encoding declared in each XML header.
            byte[] dane = Encoding.UTF8.GetBytes(tresc);
            zip.PutNextEntry(new ZipEntry(nazwa));
            zip.Write(dane, 0, dane.Length);
            zip.CloseEntry();
        }

        /// <summary>
        /// Returns the raw XML of word/document.xml, disposing the zip and the reader before
        /// returning.
        /// </summary>
        public static string DocumentXml(string plik)
        {
            using (ZipFile zip = new ZipFile(plik))
            using (StreamReader r = new StreamReader(zip.GetInputStream(zip.GetEntry("word/document.xml"))))
                return r.ReadToEnd();
        }
    }
}
