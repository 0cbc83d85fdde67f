using System.Runtime.CompilerServices;

// Testy sięgają do metod wewnętrznych kontrolerów (rozliczenie polisy, kontrola sum wskaźników).
[assembly: InternalsVisibleTo("Infra.Tests")]
