using System;
using Xunit;

namespace Infra.Tests.WinWordControl
{
    /// <summary>
    /// Kontrolka Worda na zastępczym Wordzie: tu (Mono) nie ma okien user32, więc okna Worda nie da się osadzić,
    /// Word jest niedostępny i ładowanie dokumentu kończy się komunikatem kontrolki.
    /// </summary>
    public class WinWordControlTests
    {
        [Fact]
        public void BezOknaWorda_LoadDocumentOdmawia()
        {
            using (global::WinWordControl.WinWordControl kontrolka = new global::WinWordControl.WinWordControl())
            {
                Assert.False(kontrolka.CzyWordDostepny);
                InvalidOperationException ex = Assert.Throws<InvalidOperationException>(() => kontrolka.LoadDocument("umowa.doc", true, false));
                Assert.Contains("aplikacja Worda nie jest dostępna", ex.Message);
                Assert.False(kontrolka.CzyDokumentMaNiezapisaneZmiany);
            }
        }
    }
}
