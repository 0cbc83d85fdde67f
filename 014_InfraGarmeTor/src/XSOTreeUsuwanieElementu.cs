namespace Infra.GarmeTor
{
    /// <summary>
    /// Obsługa usuwania węzła z drzewa modelu struktury organizacyjnej (UcXSOTree); ustawienie
    /// args.CancelEvent w obsłudze BeforeUsuwanieElementu wstrzymuje usunięcie.
    /// </summary>
    public delegate void XSOTreeUsuwanieElementu(XSOTreeUsuwanieElementuEventArgs args, object sender);
}
