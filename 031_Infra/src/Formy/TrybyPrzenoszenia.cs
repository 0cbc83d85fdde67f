namespace Infra.Formy
{
    /// <summary>
    /// Co DragNDropTreeView robi z węzłem upuszczonym w drzewie.
    /// </summary>
    public enum TrybyPrzenoszenia
    {
        /// <summary>Upuszczanie wyłączone.</summary>
        Brak,
        /// <summary>Węzeł przenoszony w obrębie drzewa (oryginał znika).</summary>
        Przenoszenie,
        /// <summary>Upuszczana jest kopia, oryginał zostaje.</summary>
        TylkoKopiowanie,
        /// <summary>Upuszczana jest kopia, oryginał jest usuwany.</summary>
        UsunOryginal,
        /// <summary>Upuszczana jest kopia, oryginał zostaje (jak TylkoKopiowanie, także między drzewami).</summary>
        Kopiujoryginal,
        /// <summary>Przenoszenie tylko węzłów z tego samego drzewa.</summary>
        Drzewo,
        /// <summary>Węzły z tego samego drzewa są przenoszone, z innych kopiowane.</summary>
        Wszystkie
    }
}
