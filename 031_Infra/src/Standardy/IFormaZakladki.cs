namespace Infra.Standardy
{
    /// <summary>
    /// Forma osadzona w zakładce okna: przy opuszczaniu zakładki jest zawieszana (zwraca swój stan),
    /// a przy powrocie wznawiana z tym stanem.
    /// </summary>
    public interface IFormaZakladki
    {
        /// <summary>Wznawia formę ze stanem zwróconym wcześniej przez ZawiesForme (null przy pierwszym pokazaniu).</summary>
        void WznowForme(object parametr);

        /// <summary>Zawiesza formę i zwraca stan potrzebny do jej wznowienia.</summary>
        object ZawiesForme();
    }
}
