using System.Runtime.CompilerServices;

// Testy biblioteki podmieniaja wewnetrzne punkty zaczepienia (np. okno komunikatu w OknaDialogowe).
[assembly: InternalsVisibleTo("Infra.Tests")]
