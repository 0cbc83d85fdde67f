using System;
using System.Windows;

namespace GarmeTor.Desktop.Interops
{
	/// <summary>
	/// The Application of the WPFApps domain: the views find the resources of Zasoby.xaml in it. WinFormsInterop (034's
	/// and 032's) runs in that domain with no Application of its own, so the first one makes it. It is never run and
	/// stays when its windows close: the next menu function opens its window in the same domain.
	/// </summary>
	public static class AplikacjaWPFApps
	{
		public static void Utworz()
		{
			if (Application.Current != null)
				return;
			var app = new Application { ShutdownMode = ShutdownMode.OnExplicitShutdown };
			app.Resources.MergedDictionaries.Add(new ResourceDictionary { Source = new Uri("/GarmeTor.Desktop;component/src/GarmeTor/Desktop/Zasoby.xaml", UriKind.Relative) });
		}
	}
}
