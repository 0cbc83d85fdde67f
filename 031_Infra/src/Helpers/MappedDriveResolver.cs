using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Infra.Helpers
{
    /// <summary>
    /// Dyski sieciowe zmapowane na literę: rozpoznanie ("X:\") i zamiana litery na ścieżkę sieciową (UNC),
    /// żeby zapisana ścieżka działała także u użytkowników z innym mapowaniem.
    /// </summary>
    public static class MappedDriveResolver
    {
        [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
        private static extern int WNetGetConnection(string localName, StringBuilder remoteName, ref int length);

        public static bool isNetworkDrive(string sciezka)
        {
            return new DriveInfo(Path.GetPathRoot(sciezka)).DriveType == DriveType.Network;
        }

        /// <summary>"X:\..." z literą zmapowanego dysku jako "\\serwer\udział\..."; inna ścieżka zostaje bez zmian.</summary>
        public static string ResolveToUNC(string sciezka)
        {
            string dysk = sciezka.Substring(0, 2);
            var udzial = new StringBuilder(512);
            int dlugosc = udzial.Capacity;
            if (WNetGetConnection(dysk, udzial, ref dlugosc) != 0)
                return sciezka;
            return udzial.ToString().TrimEnd('\\') + sciezka.Substring(2);
        }
    }
}
