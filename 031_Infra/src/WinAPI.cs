using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Infra
{
    /// <summary>
    /// Wywołania Windows, których formy potrzebują, a WinForms ich nie ma (pokazanie okna bez
    /// aktywacji innego). Gdzie user32 nie ma (Mono na Linuksie), to samo robi WinForms.
    /// </summary>
    public static class WinAPI
    {
        /// <summary>Sposób pokazania okna (wartości nCmdShow funkcji ShowWindow).</summary>
        public enum WindowShowStyle
        {
            Hide = 0,
            ShowNormal = 1,
            ShowMinimized = 2,
            ShowMaximized = 3,
            ShowNormalNoActivate = 4,
            Show = 5,
            Minimize = 6,
            ShowMinNoActivate = 7,
            ShowNoActivate = 8,
            Restore = 9
        }

        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        private static extern bool ShowWindowNative(IntPtr hWnd, WindowShowStyle nCmdShow);

        /// <summary>Pokazuje okno o uchwycie hWnd w podany sposób; false, gdy okno nie było widoczne.</summary>
        public static bool ShowWindow(IntPtr hWnd, WindowShowStyle nCmdShow)
        {
            try
            {
                return ShowWindowNative(hWnd, nCmdShow);
            }
            catch (DllNotFoundException)
            {
            }
            catch (EntryPointNotFoundException)
            {
            }
            Form f = Control.FromHandle(hWnd) as Form;
            if (f == null)
                return false;
            bool byloWidoczne = f.Visible;
            switch (nCmdShow)
            {
                case WindowShowStyle.Hide: f.Hide(); break;
                case WindowShowStyle.ShowMinimized:
                case WindowShowStyle.Minimize:
                case WindowShowStyle.ShowMinNoActivate: f.WindowState = FormWindowState.Minimized; f.Show(); break;
                case WindowShowStyle.ShowMaximized: f.WindowState = FormWindowState.Maximized; f.Show(); break;
                default: f.WindowState = FormWindowState.Normal; f.Show(); break;
            }
            return byloWidoczne;
        }
    }
}
