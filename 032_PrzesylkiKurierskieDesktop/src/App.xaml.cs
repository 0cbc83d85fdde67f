/*
 * Starts the desktop module. It registers user permissions built from the INFRA connection string
 * and the Login and Uzytkownik app settings, then opens PKPrzesylkiView as the main window and
 * hands that window to the toast notifier. Permissions are set before any window is created.
 */
using Infra;
using Infra.Automaty;
using System;
using System.Windows;

namespace PrzesylkiKurierskie.Desktop
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        private void Application_Activated(object sender, EventArgs e)
        {

        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            //Ustawienie uprawnień do modułów
            Infra.KlasyBazowe.Aplikacja.SetUprawnienia(new Infra.Bezpieczenstwo.Uprawnienia((System.Data.DataTable)null, System.Configuration.ConfigurationManager.ConnectionStrings["INFRA"].ConnectionString, System.Configuration.ConfigurationManager.AppSettings["Login"], System.Configuration.ConfigurationManager.AppSettings["Uzytkownik"], (System.Data.DataTable)null));
            //Właściwy moduł

            var window = new PrzesylkiKurierskie.Desktop.Obszary.Przesylki.PKPrzesylkiView();
            MainWindow = window;
            window.Show();
            // This runs after MainWindow is assigned, because it reads Current.MainWindow.
            InfraToastNotifier.InitInfraToastNotifier(Current.MainWindow);
        }

    }
}
