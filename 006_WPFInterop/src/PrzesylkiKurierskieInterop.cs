/*
 * Opens the courier-shipment screens (shipments, parcels, carrier companies, module settings) from
 * PrzesylkiKurierskie.Desktop.exe, loaded into the single domain that WPFAppDomain provides.
 * DajUchwyt keeps the caller's Uprawnienia in a static field, and each of the four Pokaz methods
 * reads that field. Every method follows the same order: refresh the WPFApps folder, build the
 * path to the executable, then create WinFormsInterop there. The constructor receives a screen key
 * followed by the user's rights, connection string, login, description and user list.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using Infra.Formy;
using Infra.Standardy;
using Infra.Standardy.Cechy;
using Infra.Standardy.Dane;
using Infra.Dokumenty.Dostawa;
using Infra.Standardy.XMLProperties;
using Infra.Bezpieczenstwo;
using Infra.PluginTools.Attributes;
using Infra.PluginTools.Engine;
using System.IO;
using System.Reflection;
using WPFInterop;

namespace WPFInterop
{
    [Serializable]
    [InfraExecutable("PK", "Przesyłki Kurierskie")]
    public class PrzesylkiKurierskieInterop : MarshalByRefObject
    {
        /// <summary>
        /// One value for the whole type; the latest DajUchwyt call decides what every instance
        /// passes on.
        /// </summary>
        static Uprawnienia upr;
        public static PrzesylkiKurierskieInterop DajUchwyt(Uprawnienia _upr)
        {
            upr = _upr;
            return new PrzesylkiKurierskieInterop();
        }

        [InfraExecutable("PK", "Przesyłki")]
        public void PokazPKPrzesylki()
        {
            // Update errors are reported by SprawdzIZaktualizuj itself.
            WPFAppsAktualizacja.Instancja.SprawdzIZaktualizuj();
            // This is the same folder that WPFAppDomain uses as its application base and that the
            // update step refreshes. For that reason the update runs before the file is located.
            string folderWPFApps = System.IO.Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "WPFApps");

            // CreateInstanceFrom loads this managed executable as an assembly, just as it loads
            // the dll used by GarmeTorInterop.
            string plikPK = Path.Combine(folderWPFApps, "PrzesylkiKurierskie.Desktop.exe");

            // Any failure while loading or opening this screen propagates to the host, as in the
            // other entry points.
            WPFAppDomain.Instance.CreateInstanceFromAndUnwrap(plikPK, "PrzesylkiKurierskie.Desktop.Interops.WinFormsInterop", false, BindingFlags.Default, null, new object[] { "PKPrzesylki", upr.UprawnieniaUzytkownika, upr.DajDostepBd().DajConnectionString(), upr.Login, upr.Opis, upr.uzytkownicy }, System.Globalization.CultureInfo.CurrentCulture, null);
        }

        [InfraExecutable("PK", "Pakunki")]
        public void PokazPKPakunki()
        {
            WPFAppsAktualizacja.Instancja.SprawdzIZaktualizuj();
            string folderWPFApps = System.IO.Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "WPFApps");
            string plikPK = Path.Combine(folderWPFApps, "PrzesylkiKurierskie.Desktop.exe");
            // Same sequence as PokazPKPrzesylki; only the first constructor argument changes, here
            // PKPakunki.
            WPFAppDomain.Instance.CreateInstanceFromAndUnwrap(plikPK, "PrzesylkiKurierskie.Desktop.Interops.WinFormsInterop", false, BindingFlags.Default, null, new object[] { "PKPakunki", upr.UprawnieniaUzytkownika, upr.DajDostepBd().DajConnectionString(), upr.Login, upr.Opis, upr.uzytkownicy }, System.Globalization.CultureInfo.CurrentCulture, null);
        }

        [InfraExecutable("PK", "Firmy spedycyjne")]
        public void PokazPKKurierzy()
        {
            WPFAppsAktualizacja.Instancja.SprawdzIZaktualizuj();
            string folderWPFApps = System.IO.Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "WPFApps");
            string plikPK = Path.Combine(folderWPFApps, "PrzesylkiKurierskie.Desktop.exe");
            // The menu entry is titled Firmy spedycyjne, but the key passed is PKKurierzy.
            WPFAppDomain.Instance.CreateInstanceFromAndUnwrap(plikPK, "PrzesylkiKurierskie.Desktop.Interops.WinFormsInterop", false, BindingFlags.Default, null, new object[] { "PKKurierzy", upr.UprawnieniaUzytkownika, upr.DajDostepBd().DajConnectionString(), upr.Login, upr.Opis, upr.uzytkownicy }, System.Globalization.CultureInfo.CurrentCulture, null);
        }

        [InfraExecutable("PK", "Ustawienia modułu")]
        public void PokazPKUstawienia()
        {
            WPFAppsAktualizacja.Instancja.SprawdzIZaktualizuj();
            string folderWPFApps = System.IO.Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "WPFApps");
            string plikPK = Path.Combine(folderWPFApps, "PrzesylkiKurierskie.Desktop.exe");
            // If DajUchwyt has not stored a value in upr, reading its members here throws a
            // NullReferenceException before anything is loaded.
            WPFAppDomain.Instance.CreateInstanceFromAndUnwrap(plikPK, "PrzesylkiKurierskie.Desktop.Interops.WinFormsInterop", false, BindingFlags.Default, null, new object[] { "PKUstawienia", upr.UprawnieniaUzytkownika, upr.DajDostepBd().DajConnectionString(), upr.Login, upr.Opis, upr.uzytkownicy }, System.Globalization.CultureInfo.CurrentCulture, null);
        }

    }
}
