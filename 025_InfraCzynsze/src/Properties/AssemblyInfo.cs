using System.Runtime.CompilerServices;

// Testy sięgają do kontrolera wymiaru czynszu (CntrlUstalenieWymiaruCzynszu jest klasą wewnętrzną).
[assembly: InternalsVisibleTo("Infra.Tests")]
