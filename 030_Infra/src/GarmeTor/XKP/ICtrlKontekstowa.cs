namespace Infra.GarmeTor.XKP
{
    /// <summary>
    /// Kontroler kontekstowy okien osobowych: daje uprawnienia operatora, w których okna pracują.
    /// </summary>
    public interface ICtrlKontekstowa
    {
        Infra.Bezpieczenstwo.Uprawnienia UprawnieniaOperatora { get; }
    }
}
