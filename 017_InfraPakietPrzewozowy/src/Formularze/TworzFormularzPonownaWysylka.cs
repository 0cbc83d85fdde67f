/*
 * Resends an archived transport document. The stored XmlDocument is turned back into UTF-8 bytes
 * without rebuilding any content.
 */
using System.Text;
using System.Xml;

namespace Infra.PakietPrzewozowy.Formularze
{
    /// <summary>
    /// Ponowna wysyłka zarchiwizowanego dokumentu transportu: formularz powstaje z zapisanego XML bez zmian.
    /// </summary>
    public class TworzFormularzPonownaWysylka : ITworzFormularzSENT
    {
        private readonly string typDokumentu;
        private readonly XmlDocument dokument;

        public TworzFormularzPonownaWysylka(string kodFormularza, string typDokumentu, XmlDocument dokument)
        {
            KodFormularza = kodFormularza;
            this.typDokumentu = typDokumentu;
            this.dokument = dokument;
        }

        public string KodFormularza { get; private set; }

        public Formularz TworzFormularz()
        {
            // The Formularz gets typDokumentu rather than KodFormularza, so the two can differ.
            // OuterXml includes whatever declaration node the stored document has.
            return new Formularz(typDokumentu, Encoding.UTF8.GetBytes(dokument.OuterXml));
        }
    }
}
