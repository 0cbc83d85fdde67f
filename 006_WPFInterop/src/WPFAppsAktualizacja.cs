/*
 * Applies a zipped package of the WPF applications to the WPFApps folder beside this assembly
 * before screens are loaded from it. SprawdzIZaktualizuj, reached through the single Instancja and
 * serialized by a lock, picks the newest dated package. It makes sure no other file in the folder
 * is in use, empties the folder except for the package, extracts the package and then deletes it.
 * Errors are shown through OknaDialogowe rather than rethrown to the calling screen.
 */
using System;
using System.Linq;
using System.IO;
using System.Globalization;
using System.Reflection;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;
using Infra.PluginTools.Engine;
using Infra.Standardy;
using Infra.Formy;

namespace WPFInterop
{
    public class WPFAppsAktualizacja
    {
        public static readonly WPFAppsAktualizacja Instancja = new WPFAppsAktualizacja();
        private object lockObject = new object();
        private const string FolderRoboczyNazwa = "WPFApps";
        /// <summary>
        /// Each ? matches one character, so the eight characters after the WPFApps prefix carry the
        /// package date.
        /// </summary>
        private const string PlikAktualizacjiMaskaNazwy = "WPFApps????????.zip";
        private readonly string FolderRoboczy;

        private WPFAppsAktualizacja()
        {
            FolderRoboczy = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), FolderRoboczyNazwa);
        }

        public void SprawdzIZaktualizuj()
        {
            lock (lockObject)
            {
                SplashDialog splashDialog = null;
                try
                {
                    var plikiAktualizacji = Directory.GetFiles(FolderRoboczy, PlikAktualizacjiMaskaNazwy);
                    if (plikiAktualizacji == null || plikiAktualizacji.Length < 1)
                        return;
                    // Takes the 8 characters after the 7-character prefix and keeps only names
                    // that parse as yyyyMMdd, so WPFAppsABCDEFGH.zip is ignored. The remaining
                    // packages are ordered newest first and the first full path is chosen.
                    var plikAktualizacji = plikiAktualizacji.Select(p => new { p = p, dataStr = Path.GetFileName(p).Substring(FolderRoboczyNazwa.Length, 8) }).Where(p=>{
                        DateTime data;
                        return DateTime.TryParseExact(p.dataStr, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out data);
                    }).Select(p=>new{p=p,data=DateTime.ParseExact(p.dataStr, "yyyyMMdd", CultureInfo.InvariantCulture)}).OrderByDescending(p=>p.data).Select(p=>p.p.p).FirstOrDefault();
                    if (plikAktualizacji == null)
                        return;
                    // Files still in use (for example assemblies already loaded in this session)
                    // cannot be removed, so the package is left for a later session.
                    if (CzyZablokowany(FolderRoboczy, plikAktualizacji))
                        return;
                    // The splash is shown only once an update will really run; the finally block
                    // closes it whichever way the block ends.
                    splashDialog = new SplashDialog("Przygotowanie modułu", "Trwa przygotowanie modułu do pracy");
                    splashDialog.Show();
                    // The package lies in the folder being cleared, so it is passed as the file to
                    // skip. tylkoZawartosc is true, so the folder itself is kept.
                    UsunKatalog(FolderRoboczy, true, plikAktualizacji);
                    RozpakujPlikZip(plikAktualizacji, FolderRoboczy);
                    // The package is deleted only after extraction succeeds. If extraction throws,
                    // the package stays and the next call wipes the partial files and retries.
                    File.Delete(plikAktualizacji);
                }
                catch (Exception ex)
                {
                    if (splashDialog != null)
                        try { splashDialog.Hide(); }
                        catch { }
                    OknaDialogowe.ErrorSzablon("Wystąpił błąd przy sprawdzaniu pakietu aplikacji WPF", ex);
                }
                finally
                {
                    if (splashDialog != null)
                        try { splashDialog.Close(); }
                        catch { }
                }
            }
        }

        /// <summary>
        /// Works depth first: subfolders are emptied and removed before this folder's files are
        /// deleted, because Directory.Delete without recursion needs an empty folder. Skipped paths
        /// match only in the exact string form that GetFiles returns.
        /// </summary>
        private void UsunKatalog(string sciezkaKatalogu, bool tylkoZawartosc, params string[] plikiDoPominiecia)
        {
            var katalogiDoUsuniecia = Directory.GetDirectories(sciezkaKatalogu);
            foreach (var k in katalogiDoUsuniecia)
                UsunKatalog(k, false, plikiDoPominiecia);
            var plikiDoUsuniecia = Directory.GetFiles(sciezkaKatalogu);
            foreach (var p in plikiDoUsuniecia)
                if (!plikiDoPominiecia.Contains(p))
                    File.Delete(p);
            if (!tylkoZawartosc)
                Directory.Delete(sciezkaKatalogu);
        }

        private bool CzyZablokowany(string sciezkaKatalogu, string plikDoPominiecia)
        {
            // Opening for read-write with FileShare.None succeeds only if nothing else holds the
            // file, so an IOException on any file marks the whole folder as locked.
            foreach (var p in Directory.GetFiles(sciezkaKatalogu, "*", SearchOption.AllDirectories))
            {
                if (p == plikDoPominiecia)
                    continue;
                try
                {
                    using (File.Open(p, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
                }
                catch (IOException)
                {
                    return true;
                }
            }
            return false;
        }

        private void RozpakujPlikZip(string plikZip, string sciezkaKatalogu)
        {
            ZipFile zf = null;
            string katalogBazowy = Path.GetFullPath(sciezkaKatalogu);
            // The trailing separator stops a sibling folder such as WPFApps2 from passing the
            // prefix test below.
            if (!katalogBazowy.EndsWith(Path.DirectorySeparatorChar.ToString()))
                katalogBazowy += Path.DirectorySeparatorChar;
            using (FileStream fs2 = File.OpenRead(plikZip))
            {
                zf = new ZipFile(fs2);

                foreach (ZipEntry zipEntry in zf)
                {
                    if (!zipEntry.IsFile)
                        continue; // Ignore directories
                    String nazwaPliku = zipEntry.Name;
                    // GetFullPath resolves .. segments in entry names, so the prefix check sees
                    // where the file would actually be written.
                    String pelnaSciezkaPliku = Path.GetFullPath(Path.Combine(sciezkaKatalogu, nazwaPliku));
                    if (!pelnaSciezkaPliku.StartsWith(katalogBazowy, StringComparison.OrdinalIgnoreCase))
                        continue; // Ignore entries outside the target folder
                    if (File.Exists(pelnaSciezkaPliku))
                        continue;
                    byte[] buffer = new byte[4096];
                    using (Stream zipStream = zf.GetInputStream(zipEntry))
                    {
                        string directoryName = Path.GetDirectoryName(pelnaSciezkaPliku);
                        // Creates the folders that the entry path needs, because directory entries
                        // were skipped above.
                        if (directoryName.Length > 0)
                            Directory.CreateDirectory(directoryName);

                        using (FileStream streamWriter = File.Create(pelnaSciezkaPliku))
                        {
                            StreamUtils.Copy(zipStream, streamWriter, buffer);
                        }
                    }
                };
            }
        }
    }
}
