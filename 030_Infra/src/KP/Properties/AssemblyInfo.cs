using System.Runtime.CompilerServices;

// The tests call the controllers' internal methods (the ones the module's windows call).
[assembly: InternalsVisibleTo("Infra.Tests")]
