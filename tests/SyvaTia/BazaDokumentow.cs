using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Tests.Bazy;

namespace Infra.Tests.SyvaTia
{
    /// <summary>
    /// Baza dokumentów SyvaTia (wzorce), jak ją zakłada instalacja: baza serwera o swojej nazwie z tabelami ze schematu
    /// SyvaTia, wskazana parametrem INFRA 10ConStr okresu (ciąg połączenia OLE DB, jak go zapisuje "Instaluj parametry
    /// testowe"). Na tej maszynie to baza zastępcza, którą FabrykaDostepu znajduje po Initial Catalog.
    /// </summary>
    internal sealed class BazaDokumentow : IDisposable
    {
        private readonly string nazwa = "DOK" + Guid.NewGuid().ToString("N");
        public readonly DostepBd Baza;

        public BazaDokumentow(DostepBd bazaInfra, int okresO)
        {
            Baza = FabrykaDostepu.DajDostepBd("Data Source=dbserver.example;Initial Catalog=" + nazwa);
            ((SqliteDostepBd)Baza).WykonajSkrypt(Path.Combine(BazaTestowa.Repo, "020_SyvaTia/schema.sql"));
            string polaczenie = "Provider=SQLOLEDB.1;Persist Security Info=False;User ID=sa;Initial Catalog=" + nazwa + ";Data Source=dbserver.example";
            bazaInfra.PolBezW("insert into XParGlob(OkresO, SyParam, Typ, NaParam, SyGrupy, NaGrupy, TekstParam, Aktywna) values (@0, '10ConStr', 'C', 'Baza danych systemu InfraDok', '600IDK', 'InfraDOK', @1, 1)",
                okresO, DbType.Int16, 2, polaczenie, DbType.AnsiString, polaczenie.Length);
        }

        public void Dispose()
        {
            Baza.Dispose();
            foreach (string plik in new[] { "", "-wal", "-shm" })
                File.Delete(SqliteDostepBd.PlikBazy(nazwa) + plik);
        }

        /// <summary>Przycisk okna wzorców (WzorceFrm, WzorceFrmDM) o tym napisie.</summary>
        public static void Kliknij(Form okno, string napis)
        {
            Przyciski(okno).Single(b => b.Text == napis).PerformClick();
        }

        /// <summary>Pola tekstowe okna wzorca (WzorceFrmDM) po kolei: symbol, opis[, plik dokumentu].</summary>
        public static TextBox[] Pola(Form okno)
        {
            return okno.Controls.OfType<TextBox>().ToArray();
        }

        private static Button[] Przyciski(Control c)
        {
            return c.Controls.OfType<Button>().Concat(c.Controls.Cast<Control>().SelectMany(Przyciski)).ToArray();
        }
    }
}
