using System;
using System.Data;
using System.Windows;

namespace PrzesylkiKurierskie.Desktop.Interops
{
	/// <summary>
	/// Created by WPFInterop.dll (PrzesylkiKurierskieInterop) in its WPFApps domain: the first argument picks the
	/// courier screen, the rest carry the user's rights, connection string and identity from the WinForms program.
	/// </summary>
	[Serializable]
	public class WinFormsInterop : MarshalByRefObject
	{
		/// <summary>
		/// Permissions are set only when none exist yet, so later calls keep the first user's data.
		/// An unknown function name opens nothing. Modal: the constructor returns when the window closes.
		/// </summary>
		public WinFormsInterop(string funkcja, DataTable uprawnienia, string connectionString, string login, string opis, DataTable users)
		{
			if (funkcja != "PKPrzesylki" && funkcja != "PKPakunki" && funkcja != "PKKurierzy" && funkcja != "PKUstawienia")
				return;
			// Before the window: its view model reads the permissions when the XAML creates it.
			if (Infra.KlasyBazowe.Aplikacja.App.Upr == null)
				Infra.KlasyBazowe.Aplikacja.SetUprawnienia(new Infra.Bezpieczenstwo.Uprawnienia(uprawnienia, connectionString, login, opis, users));
			// 034's document views, which the shipments window opens, take their resources from the domain's Application.
			GarmeTor.Desktop.Interops.AplikacjaWPFApps.Utworz();
			Window okno;
			switch (funkcja)
			{
				case "PKPrzesylki":
					okno = new Obszary.Przesylki.PKPrzesylkiView();
					break;
				case "PKPakunki":
					okno = new Obszary.Przesylki.PKPakunkiView();
					break;
				case "PKKurierzy":
					okno = new Obszary.Kurierzy.PKKurierzyView();
					break;
				default:
					okno = new Obszary.App.PKUstawieniaGrupyView();
					break;
			}
			okno.ShowDialog();
		}
	}
}
