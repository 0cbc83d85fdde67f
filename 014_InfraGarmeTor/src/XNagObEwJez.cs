using System;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Nazwa słownika (XNagObEw) w obcym języku, wiersz XNagObEwJez, pod nazwą używaną przez moduły;
    /// w GarmeTor ten sam obiekt nosi nazwę LanguageEntry (stąd dostęp do bazy i zapis).
    /// </summary>
    public class XNagObEwJez : LanguageEntry
    {
        public XNagObEwJez()
        {
        }

        private XNagObEwJez(LanguageEntry e)
            : base(e.syJezyka, e.sySlow, e.nzSlowJez, e.operZaloz, e.dataCzasZaloz, e.oper, e.dataCzas)
        {
        }

        /// <summary>
        /// Nazwa słownika sySlow w języku syJezyka albo null, gdy jej nie wpisano.
        /// </summary>
        public static new XNagObEwJez DajObiekt(string syJezyka, string sySlow)
        {
            LanguageEntry e = LanguageEntry.DajObiekt(syJezyka, sySlow);
            return e == null ? null : new XNagObEwJez(e);
        }
    }
}
