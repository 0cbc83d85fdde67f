/*
 * Opens one of the document windows modally for a WinForms caller; the constructor does all the
 * work and returns when the window closes. MarshalByRefObject lets the caller hold the object
 * across app domains.
 */
using System;
using System.Data;
using System.Windows;
using GarmeTor.Obszary.Dokumenty;

namespace GarmeTor.Desktop.Interops
{
	[Serializable]
	public class WinFormsInterop : MarshalByRefObject
	{
		public WinFormsInterop(string funkcja, DataTable uprawnienia, string connectionString, string login, string opis, DataTable users)
		{
			// Before the window: its XAML takes its resources (Zasoby.xaml) from the domain's Application.
			AplikacjaWPFApps.Utworz();
			switch (funkcja)
			{
				case "DokKategorie":
					// Permissions are built from the caller's data only once; later calls keep the
					// first set.
					if (Infra.KlasyBazowe.Aplikacja.App.Upr == null)
						Infra.KlasyBazowe.Aplikacja.SetUprawnienia(new Infra.Bezpieczenstwo.Uprawnienia(uprawnienia, connectionString, login, opis, users));
					var win1 = new Obszary.Dokumenty.DokKategorieView();
					win1.ShowDialog();
					break;
				case "DokTypy":
					if (Infra.KlasyBazowe.Aplikacja.App.Upr == null)
						Infra.KlasyBazowe.Aplikacja.SetUprawnienia(new Infra.Bezpieczenstwo.Uprawnienia(uprawnienia, connectionString, login, opis, users));
					var win2 = new Obszary.Dokumenty.DokTypyView();
					win2.ShowDialog();
					break;
				default:
					break;
			}
		}
	}
}
