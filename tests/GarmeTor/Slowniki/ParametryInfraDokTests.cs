/*
 * Runs the global-parameter controller by reflection: it installs the test parameters and opens
 * the InfraDOK parameters window. While that window is open, a timer step first saves an empty
 * 10ConStr and then a connection string that names a freshly created SQLite database. The test
 * expects the empty value to be rejected with exactly one message and the valid one to be saved.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.GarmeTor;
using Infra.Tests.Bazy;
using Xunit;

namespace Infra.Tests.GarmeTor.Slowniki
{
    /// <summary>
    /// "Instaluj parametry testowe" dopisuje parametr 10ConStr (baza dokumentów InfraDOK); w oknie "Parametry InfraDok"
    /// (FrmXParGlob) OK przyjmuje łańcuch połączenia tylko wtedy, gdy połączenie z tą bazą się otwiera.
    /// </summary>
    public class ParametryInfraDokTests : SlownikiBaza, IDisposable
    {
        /// <summary>
        /// A unique name per test instance keeps database files from separate runs apart.
        /// </summary>
        private readonly string bazaDokumentow = "DOK" + Guid.NewGuid().ToString("N");

        /// <summary>
        /// The class implements IDisposable again, so this method is the one disposal calls. It
        /// deletes the database file with its WAL and SHM side files, then runs the base cleanup.
        /// </summary>
        public new void Dispose()
        {
            foreach (string plik in new[] { "", "-wal", "-shm" })
                File.Delete(SqliteDostepBd.PlikBazy(bazaDokumentow) + plik);
            base.Dispose();
        }

        [Fact]
        public void ParametryInfraDok_ZMenu_LancuchBezPolaczeniaOdrzucony_PoprawnyZapisany()
        {
            // This login holds only the parameter-editing right, separate from the base fixture's
            // login.
            object cntrl = typeof(CntrlXParGlob).GetMethod("DajUchwyt").Invoke(null, new object[] { BazaTestowa.Zaloguj(baza, "JAN", "XX-PAR-WYKAZ-EDYCJA") });
            cntrl.GetType().GetMethod("Install").Invoke(cntrl, new object[0]);
            string polaczenie = "Provider=SQLOLEDB.1;Password=x;Persist Security Info=True;User ID=sa;Initial Catalog=" + bazaDokumentow + ";Data Source=dbserver.example";
            // Creating and disposing the connection leaves the database file that PlikBazy gives
            // for this catalog name, so the string saved later refers to an existing database.
            new SqliteDostepBd(SqliteDostepBd.PlikBazy(bazaDokumentow)).Dispose();
            bool odrzucony = false;
            Func<Exception> blad = GdyOkno<FrmXParGlob>(okno =>
            {
                // Wartość wpisana w kolumnie "Wartość" siatki trafia do wiersza parametru (TekstParam).
                DSXParGlob.XParGlobRow wiersz = ((DSXParGlob.XParGlobDataTable)Siatka(okno).DataSource).Single(w => w.SyParam == "10ConStr");
                Button ok = Pole<Button>(okno, "btnOK");
                // An empty value must keep the window open after OK; odrzucony records that.
                wiersz.TekstParam = "";
                ok.PerformClick();
                odrzucony = okno.Visible;
                // The valid string is written to the same row, and this click must close the
                // window.
                wiersz.TekstParam = polaczenie;
                ok.PerformClick();
            });
            // Blocks until the window closes; the GdyOkno step runs during this call.
            cntrl.GetType().GetMethod("PokazSlownik600IDK").Invoke(cntrl, new object[0]);

            Assert.Null(blad());
            Assert.True(odrzucony);
            // Only the empty attempt produced a message; Trim removes the whitespace around it.
            Assert.Equal(new[] { "Parametr 'Baza danych systemu InfraDOK' zawiera błędny łańcuch połączeniowy do bazy danych systemu InfraDOK" }, komunikaty.Select(k => k.Trim()));
            Assert.Equal(polaczenie, XParGlob.DajObiekt(1, "10ConStr").tekstParam);
        }
    }
}
