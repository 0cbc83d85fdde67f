using Infra.Standardy;

namespace Infra.Formy.RaportPostepuBGW
{
    /// <summary>
    /// Praca wykonywana w tle, która raportuje postęp; zwraca wynik pracy.
    /// </summary>
    public delegate object PracaZRaportem(IRaportPostepu reporter);
}
