namespace Infra.KP.Slowniki
{
    /// <summary>
    /// Para identyfikatorów rekordu KPSlMPracy (miejsce pracy, znacznik), o jakie CtrlKPSlMPracy
    /// zbiera rekordy oznaczone jako domyślne.
    /// </summary>
    public class cp<T1, T2>
    {
        public T1 IdRodzica;
        public T2 IdMPracy;

        public cp(T1 idRodzica, T2 idMPracy)
        {
            IdRodzica = idRodzica;
            IdMPracy = idMPracy;
        }
    }
}
