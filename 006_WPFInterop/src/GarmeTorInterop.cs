/*
 * Opens the document-type and document-category screens from GarmeTor.Desktop.dll by creating its
 * WinFormsInterop type inside the shared WPFApps application domain. DajUchwyt stores the caller's
 * Uprawnienia in a static field that both Pokaz methods read, so DajUchwyt must be called before
 * either of them. Each Pokaz call first lets WPFAppsAktualizacja unpack any pending package. It
 * then passes a screen key, the user's rights, connection string, login, description and user list
 * as constructor arguments.
 */
using System;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using System.Globalization;
using Infra.Standardy;
using Infra.Standardy.XMLProperties;
using Infra.Standardy.Dane;
using Infra.Standardy.Cechy;
using Infra.Dokumenty;
using WPFInterop;
using System.IO;
using System.Reflection;
using Infra.PluginTools.Attributes;
using Infra.PluginTools.Engine;

namespace WPFInterop
{
    [Serializable]
    [InfraExecutable("Infra", "INFRA ERP")]
    public class GarmeTorInterop : MarshalByRefObject
    {
        /// <summary>
        /// Shared by every instance, so each DajUchwyt call replaces the permissions used by all
        /// instances.
        /// </summary>
        static Uprawnienia upr;
        public static GarmeTorInterop DajUchwyt(Uprawnienia _upr)
        {
            upr = _upr;
            return new GarmeTorInterop();
        }

        [InfraExecutable("Infra", "Typy dokumentów")]
        public void PokazDokTypy()
        {
            WPFAppsAktualizacja.Instancja.SprawdzIZaktualizuj();
            string folderWPFApps = System.IO.Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "WPFApps");
            string plikGarmeTor = Path.Combine(folderWPFApps, "GarmeTor.Desktop.dll");
            // The object created in the other domain is not kept. This call differs from
            // PokazDokKategorie only in the screen key.
            WPFAppDomain.Instance.CreateInstanceFromAndUnwrap(plikGarmeTor, "GarmeTor.Desktop.Interops.WinFormsInterop", false, BindingFlags.Default, null, new object[] { "DokTypy", upr.UprawnieniaUzytkownika, upr.DajDostepBd().DajConnectionString(), upr.Login, upr.Opis, upr.uzytkownicy }, System.Globalization.CultureInfo.CurrentCulture, null);
        }

        [InfraExecutable("Infra", "Kategorie dokumentów")]
        public void PokazDokKategorie()
        {
            WPFAppsAktualizacja.Instancja.SprawdzIZaktualizuj();
            string folderWPFApps = Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "WPFApps");
            string plikGarmeTor = Path.Combine(folderWPFApps, "GarmeTor.Desktop.dll");
            WPFAppDomain.Instance.CreateInstanceFromAndUnwrap(plikGarmeTor, "GarmeTor.Desktop.Interops.WinFormsInterop", false, BindingFlags.Default, null, new object[] { "DokKategorie", upr.UprawnieniaUzytkownika, upr.DajDostepBd().DajConnectionString(), upr.Login, upr.Opis, upr.uzytkownicy }, System.Globalization.CultureInfo.CurrentCulture, null);
        }
    }
}
