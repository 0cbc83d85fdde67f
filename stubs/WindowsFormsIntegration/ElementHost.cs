// Stand-in for System.Windows.Forms.Integration.ElementHost (WindowsFormsIntegration.dll, WPF's WinForms interop,
// which Mono lacks), written from InfraErp's use: InfraErpInterop holds a field of this type and calls none of
// its members. A WinForms control that hosts no WPF content.
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Windows.Forms.Integration
{
    /// <summary>The WinForms control that would host a WPF element.</summary>
    public class ElementHost : Control
    {
    }
}
